/*
 * Constructing the application creates an OcrCaller and starts it with a host, credentials and one
 * fixed image path.
 */
using SellaRen;

namespace SellaRen
{
    using System.Windows;
    public partial class App : Application
    {

        public App(){

            OcrCaller o = new OcrCaller();
            o.StartModule("ocrservice.example", "YOUR_USERNAME", "YOUR_PASSWORD", "C:\\Users\\demo\\Desktop\\OCR samples\\SampleScans\\17633644.JPG");
        }
        
    }
}
