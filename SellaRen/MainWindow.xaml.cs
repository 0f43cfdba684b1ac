/*
 * Reads text fields from a scanned form image. It turns the scan black and white, straightens it
 * by its measured skew, and finds a reference corner from the four-sided white regions it detects.
 * It then cuts fixed fractional rectangles out of the image relative to that corner. OnLoad runs
 * the whole pipeline: it derives one shared X/Y alignment correction from the first dark pixels in
 * several regions, crops each field, and hands every crop to BoundaryWorker on its own task.
 * BoundaryWorker cleans the crop with BlackDotFilterTwo and EdgeEasing, sends it to OcrWebService
 * and writes the text back onto its RectBoundary. When all tasks finish, the texts are copied into
 * Result and ResultReady is raised; on failure the exception is attached instead.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using AForge.Math.Geometry;
using System.Windows.Media;
using AForge.Math;
using System.Drawing;
using System.Windows.Documents;
using System.Windows.Shapes;

namespace SellaRen
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Host name handed to OcrWebService in OnLoad; set by the constructor and overwritten by
        /// ShowDialogCustom.
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// Path of the scan. OnLoad opens it three times: for the text image, for the frame image
        /// and for the colour image shown on the canvas.
        /// </summary>
        public string ImageFile { get; set; }
        /// <summary>
        /// Credentials passed to CheckConnectionAndAuth in OnLoad. They are only set through
        /// ShowDialogCustom, so they stay null if the window is shown another way.
        /// </summary>
        private string _user;
        private string _password;

        /// <summary>
        /// These two fields are kept as properties so they outlive OnLoad; every other field
        /// rectangle is a local variable there.
        /// </summary>
        public RectBoundary KasseBoundary { get; set; }
        public RectBoundary KostenTraegerNummerBoundary { get; set; }

        /// <summary>
        /// Sets defaults for Server and ImageFile before the XAML is built; ShowDialogCustom
        /// replaces them.
        /// </summary>
        public MainWindow()
        {
            Server = "services.example";
            ImageFile = @"C:\Users\demo\Desktop\OCR samples\SampleScans\17633596.JPG";

            InitializeComponent();
        }       

        /// <summary>
        /// Stores the server, credentials and image path, then shows the window modally. OnLoad
        /// reads all four values, so they must be in place before it runs. ShowDialog blocks until
        /// the window closes.
        /// </summary>
        public async void ShowDialogCustom(string server, string user, string password, string file)
        {
            Server = server;
            ImageFile = file;
            _user = user;
            _password = password;

            ShowDialog();
        }

        /// <summary>
        /// Raised once per OnLoad run, either with the filled Result or with Error set after any
        /// exception.
        /// </summary>
        public event EventHandler<OcrResultEventArgs> ResultReady;
        /// <summary>
        /// Replaced with a new OcrResult at the start of every OnLoad run.
        /// </summary>
        public OcrResult Result { get; set; }

        /// <summary>
        /// Async void: nothing can await this method, so every exception is caught below and
        /// reported through ResultReady rather than thrown to the caller.
        /// </summary>
        public async void OnLoad(object sender, EventArgs e)
        {
            try
            {                                
                Result = new OcrResult();

                // Holds the fields that are cropped, aligned and read, in the order they are added
                // further down.
                List<RectBoundary> rects = new List<RectBoundary>();

                // Each field is a rectangle given in fractions of the image. HeightBoundary holds
                // top and bottom as fractions of height, and WidthBoundary holds left and right as
                // fractions of width, both measured from the reference corner found later. On a
                // 1500 x 2000 scan this one spans 600 x 186 pixels. CalcXOffset and CalcYOffset
                // decide whether the field's crop contributes to the horizontal and vertical
                // alignment averages. possibleContentChars goes to the OCR request together with
                // the crop.
                KasseBoundary = new RectBoundary
                {
                    Name = FieldNames.Kasse,
                    HeightBoundary = new Tuple<double, double>(0, 0.093),
                    WidthBoundary = new Tuple<double, double>(-0, 0.4),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = " abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZß"
                };

                // Both flags are false, so this crop is read but never contributes to the
                // alignment averages.
                KostenTraegerNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.KostenTraegerNummer,
                    HeightBoundary = new Tuple<double, double>(0.02, 0.093),
                    WidthBoundary = new Tuple<double, double>(0.401, 0.57),
                    CalcXOffset = false,
                    CalcYOffset = false,
                    possibleContentChars = "0123456789"
                };                
              
                RectBoundary AddressBoundary = new RectBoundary
                {
                    Name = FieldNames.Adresse,
                    HeightBoundary = new Tuple<double, double>(0.094, 0.288),
                    WidthBoundary = new Tuple<double, double>(0, 0.39),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = " 0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZß.-"
                };                                                               

                // Only CalcYOffset is set, so this field contributes a vertical sample but no
                // horizontal one.
                RectBoundary GebDatumBoundary = new RectBoundary
                {
                    Name = FieldNames.GebDatum,
                    HeightBoundary = new Tuple<double, double>(0.094, 0.207),
                    WidthBoundary = new Tuple<double, double>(0.391, 0.57),
                    CalcXOffset = false,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789."
                };

                RectBoundary GueltigDatBoundary = new RectBoundary
                {
                    Name = FieldNames.GueltigDat,
                    HeightBoundary = new Tuple<double, double>(0.208, 0.288),
                    WidthBoundary = new Tuple<double, double>(0.391, 0.57),
                    CalcXOffset = false,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789/"
                };

                RectBoundary KassenNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.KassenNummer,
                    HeightBoundary = new Tuple<double, double>(0.289, 0.362),
                    WidthBoundary = new Tuple<double, double>(0, 0.147),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789"
                };

                RectBoundary VersichertenNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.VersichertenNummer,
                    HeightBoundary = new Tuple<double, double>(0.289, 0.362),
                    WidthBoundary = new Tuple<double, double>(0.148, 0.372),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = " ABCDEFGHIJKLMNOPQRSTUVWXYZß0123456789"
                };

                RectBoundary StatusNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.StatusNummer,
                    HeightBoundary = new Tuple<double, double>(0.289, 0.362),
                    WidthBoundary = new Tuple<double, double>(0.373, 0.57),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = " 0123456789"
                };

                RectBoundary BetriebsStaetteNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.BetriebsStaetteNummer,
                    HeightBoundary = new Tuple<double, double>(0.363, 0.447),
                    WidthBoundary = new Tuple<double, double>(0, 0.185),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789"
                };

                RectBoundary ArztNummerBoundary = new RectBoundary
                {
                    Name = FieldNames.ArztNummer,
                    HeightBoundary = new Tuple<double, double>(0.363, 0.447),
                    WidthBoundary = new Tuple<double, double>(0.186, 0.375),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789"
                };

                RectBoundary DatumBoundary = new RectBoundary
                {
                    Name = FieldNames.Datum,
                    HeightBoundary = new Tuple<double, double>(0.363, 0.447),
                    WidthBoundary = new Tuple<double, double>(0.376, 0.57),
                    CalcXOffset = true,
                    CalcYOffset = true,
                    possibleContentChars = "0123456789."
                };

                // The left bound of -0.01 starts the region slightly left of the reference corner.
                // The field is never added to rects, so nothing below crops it.
                RectBoundary MedikamentenBoundary = new RectBoundary
                {
                    Name = FieldNames.Medikamente,
                    HeightBoundary = new Tuple<double, double>(0.448, 0.687),
                    WidthBoundary = new Tuple<double, double>(-0.01, 0.57),
                    CalcXOffset = true,
                    CalcYOffset = false,
                    possibleContentChars = " 0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZß,+.:-;_",

                };                                                  

                // bm0 becomes the text image: it is binarized in place and later rotated into
                // rotatedText, which every crop is cut from.
                var bm0 = new System.Drawing.Bitmap(ImageFile);
                var widthPixels = bm0.Width;
                var heightPixels = bm0.Height;

         
                // WPF sizes are device-independent units, so the window matches the scan pixel for
                // pixel only at 96 DPI. The canvas positions below also use raw pixel numbers.
                this.Height = heightPixels;
                this.Width = widthPixels;            

                for (int i = 0; i < widthPixels; i++)
                {
                    for (int j = 0; j < heightPixels; j++)
                    {
                        var tmpPixel = bm0.GetPixel(i, j);
                
                        // Pixels with any channel at or above these limits are treated as paper
                        // and turn white; only the darker ones are tested further.
                        if(tmpPixel.R < 210 && tmpPixel.G < 220 && tmpPixel.B < 220 )
                        {
                            // (G + B) / 2 is integer division, and the difference is the pixel's
                            // red excess. Grey ink such as (100,100,100) has excess 0, below 30,
                            // so it becomes black. Reddish print such as (200,90,90) has excess
                            // 110 and R is not below 180, so it falls through to white.
                            if(tmpPixel.R - (tmpPixel.G + tmpPixel.B ) / 2 < 30 )
                            {
                                bm0.SetPixel(i, j, System.Drawing.Color.Black);
                            } else if(tmpPixel.R < 180 && tmpPixel.G < 140 && tmpPixel.B < 140)
                            {
                                // Second chance for dark pixels with a red tint. For example
                                // (170,120,120) has excess 50, but all channels are under their
                                // limits, so it stays black.
                                bm0.SetPixel(i, j, System.Drawing.Color.Black);
                            } else if (tmpPixel.R - (tmpPixel.G + tmpPixel.B) / 2 > 50)
                            {
                                // This branch and the next both write white, so any pixel that
                                // gets past the first two tests ends up white.
                                bm0.SetPixel(i, j, System.Drawing.Color.White);                            
                            } else
                            {
                                bm0.SetPixel(i, j, System.Drawing.Color.White);
                            }                            
                        } else
                        {
                            bm0.SetPixel(i, j, System.Drawing.Color.White);
                        }
                    }
                }

                // The skew angle is measured on an 8 bpp indexed clone, the grayscale format the
                // skew checker works on, while bm0 keeps its own format for rotation.
                Bitmap copyForRotation = new Bitmap(bm0);

                var clone = copyForRotation.Clone(new System.Drawing.Rectangle(0, 0, bm0.Width, bm0.Height), System.Drawing.Imaging.PixelFormat.Format8bppIndexed );
        
                // The measured angle is negated so the rotation undoes the skew. The same filter
                // instance is applied to bm1 and to the colour image later, so all three images
                // share one coordinate frame.
                var rotationFilter = new RotateBilinear(-new DocumentSkewChecker().GetSkewAngle(clone));

                // Fills the corners uncovered by the rotation with white, so they never count as
                // dark pixels in the searches below.
                rotationFilter.FillColor = System.Drawing.Color.White;
                Bitmap rotatedText = rotationFilter.Apply(bm0);

                // bm1 is a fresh load of the same file, binarized the other way round to bring out
                // the form frame. Only near-white pixels stay white: brightness above 0.9 and
                // every channel above 230. Everything else, including coloured print, turns black.
                // For example (250,250,200) has brightness (250+200)/510 ≈ 0.88, so it turns
                // black.
                var bm1 = new System.Drawing.Bitmap(ImageFile);

                //Get size of original image                
                widthPixels = bm1.Width;
                heightPixels = bm1.Height;

                for (int i = 0; i < widthPixels; i++)
                {
                    for (int j = 0; j < heightPixels; j++)
                    {
                        var tmpPixel = bm1.GetPixel(i, j);
                        
                        if (tmpPixel.GetBrightness() > 0.9)
                        {
                            if ( tmpPixel.R > 230 && tmpPixel.G > 230 && tmpPixel.B > 230 ){
                                bm1.SetPixel(i, j, System.Drawing.Color.White);
                            } else
                            {
                                bm1.SetPixel(i, j, System.Drawing.Color.Black);
                            }
                        } else
                        {
                            bm1.SetPixel(i, j, System.Drawing.Color.Black);
                        }
                    }
                }
                               
                // Rotated with the same filter as the text image, so corner coordinates found here
                // are valid in rotatedText.
                bm1 = rotationFilter.Apply(bm1);

                Bitmap copyForEdges = new Bitmap(bm1);


                // In AForge's BlobCounter, pixels at or below BackgroundThreshold count as
                // background, so here the blobs are connected white areas. Only blobs between 5%
                // and 90% of the image width and height are kept; on a 1500 x 2000 image that
                // means 75–1350 pixels wide and 100–1800 tall.
                BlobCounter blobCounter = new BlobCounter
                {
                    BackgroundThreshold = System.Drawing.Color.FromArgb(230, 230, 230),
                    FilterBlobs = true,
                    MinWidth = Convert.ToInt32(copyForEdges.Width * 0.05),
                    MinHeight = Convert.ToInt32(copyForEdges.Height * 0.05),
                    MaxHeight = Convert.ToInt32(copyForEdges.Height * 0.9),
                    MaxWidth = Convert.ToInt32(copyForEdges.Width * 0.9),
                    ObjectsOrder = ObjectsOrder.Size
                };
                blobCounter.ProcessImage(copyForEdges);

                Blob[] blobs = blobCounter.GetObjectsInformation();

                // Draws every detected quadrilateral in red onto copyForEdges; the blob data has
                // already been extracted at this point.
                Graphics graphics = System.Drawing.Graphics.FromImage(copyForEdges);

                // Reference corner of the form. If no quadrilateral is found, both stay at
                // Int32.MaxValue and every crop below falls outside the image.
                int smallestX = Int32.MaxValue;
                int smallestY = Int32.MaxValue;

                // A blob is used only when its edge points fit a quadrilateral; its corners then
                // compete for the reference corner.
                for (int i = 0, n = blobs.Length; i < n; i++)
                {
                    SimpleShapeChecker shapeChecker = new SimpleShapeChecker();
                    var edgePoints = blobCounter.GetBlobsEdgePoints(blobs[i]);

                    List<IntPoint> corners;
                    if (shapeChecker.IsQuadrilateral(edgePoints, out corners))
                    {
                        graphics.DrawPolygon(new System.Drawing.Pen(System.Drawing.Color.Red, 2), ToPointsArray(corners));

                        List<IntPoint> topEdge;
                        List<IntPoint> bottomEdge;

                       blobCounter.GetBlobsTopAndBottomEdges(blobs[i], out topEdge, out bottomEdge);

                        foreach (IntPoint currentCorner in corners)
                        {
                            int currentX = currentCorner.X;
                            int currentY = currentCorner.Y;

                            // smallestX is updated only while a corner also lowers smallestY, so
                            // it is not the overall minimum X. For corners (50,10) then (20,30),
                            // the result is (50,10): the second corner does not lower Y, so its
                            // smaller X is ignored.
                            if (currentY < smallestY)
                            {
                                smallestY = currentY;

                                if(currentX < smallestX)
                                {
                                    smallestX = currentX;
                                }
                            }
                        }
                    }
                }

                // A third load of the untouched scan, rotated the same way, becomes the visible
                // background image. The field rectangles are then drawn over it.
                var colorMap = new System.Drawing.Bitmap(ImageFile);
                colorMap = rotationFilter.Apply(colorMap);

                System.Windows.Controls.Image savedImage = new System.Windows.Controls.Image();
                savedImage.Source = ConvertToBitmap(colorMap);

                canvas.Children.Add(savedImage);

                //add all rect boundaries
                rects.Add(KasseBoundary);
                // KasseBoundary was added just before this line, so rects.FirstOrDefault() below
                // returns it as the region used for the first alignment estimate.
                rects.Add(KostenTraegerNummerBoundary);
                rects.Add(AddressBoundary);
                rects.Add(GebDatumBoundary);
                rects.Add(GueltigDatBoundary);
                rects.Add(KassenNummerBoundary);
                rects.Add(VersichertenNummerBoundary);
                rects.Add(StatusNummerBoundary);
                rects.Add(BetriebsStaetteNummerBoundary);
                rects.Add(ArztNummerBoundary);
                rects.Add(DatumBoundary);

                //trueOffset list
                List<AForge.IntPoint> tmpXOffsets = new List<AForge.IntPoint>();               
                List<AForge.IntPoint> tmpYOffsets = new List<AForge.IntPoint>();

                // Small margin proportional to image height; for a height of 2000 it is
                // Convert.ToInt32(8.0) = 8.
                var delta = Convert.ToInt32(copyForEdges.Height * 0.004);
                var imageCounter = 1;

                //calc true Offsets of specific letter boundaries
                var tmpFakeBoundary = rects.FirstOrDefault();

                // Crops the Kasse region shifted by the reference corner, extended by delta to the
                // left and top while the right and bottom edges stay put. With width 1500, Kasse
                // spanning 0..0.4, smallestX 50 and delta 8, the crop runs from x = 42 with width
                // 608, ending at 650.
                var croppedTextOverview = rotatedText.Clone(new System.Drawing.Rectangle(
                    Convert.ToInt32(widthPixels * tmpFakeBoundary.WidthBoundary.Item1 + smallestX - delta ),
                    Convert.ToInt32((heightPixels * tmpFakeBoundary.HeightBoundary.Item1) + smallestY - delta ),
                    Convert.ToInt32((tmpFakeBoundary.WidthBoundary.Item2 - tmpFakeBoundary.WidthBoundary.Item1) * widthPixels + delta),
                    Convert.ToInt32((tmpFakeBoundary.HeightBoundary.Item2 - tmpFakeBoundary.HeightBoundary.Item1) * heightPixels + delta)), rotatedText.PixelFormat);


                // These searches find where the first text begins inside the Kasse crop. A
                // component that is never found stays 0.
                var foundXEdge = false;
                var foundYEdge = false;
                IntPoint PixelPair1 = new IntPoint();

                //search for first black pixel on X-Axis
                for (int k = 1; k < croppedTextOverview.Width - 1; k++)
                {
                    // The scan goes column by column, top to bottom inside each column, and skips
                    // the outermost row and column so all eight neighbours read below exist.
                    for (int l = 1; l < croppedTextOverview.Height - 1; l++)
                    {
                        var currentPixel = croppedTextOverview.GetPixel(k, l);
                        if (currentPixel.R < 120 && currentPixel.G < 120 && currentPixel.B < 120)
                        {                            
                            var edgeCounter = new List<System.Drawing.Color>
                                {
                                    croppedTextOverview.GetPixel(k - 1, l - 1),
                                    croppedTextOverview.GetPixel(k - 1, l),
                                    croppedTextOverview.GetPixel(k - 1, l + 1),
                                    croppedTextOverview.GetPixel(k, l - 1),
                                    croppedTextOverview.GetPixel(k, l + 1),
                                    croppedTextOverview.GetPixel(k + 1, l - 1),
                                    croppedTextOverview.GetPixel(k + 1, l),
                                    croppedTextOverview.GetPixel(k + 1, l + 1)
                                };
                            var darkPixCounter = 0;
                            foreach (var edgePixel in edgeCounter)
                            {
                                if (edgePixel.R < 120 && edgePixel.G < 120 && edgePixel.B < 120)
                                {
                                    darkPixCounter++;
                                }
                            }
                            // A dark pixel counts only if at least four of its eight neighbours
                            // are also dark (all channels under 120). This skips isolated specks
                            // and thin noise.
                            if (darkPixCounter >= 4)
                            {
                                foundXEdge = true;
                                PixelPair1.X = k;
                                break;

                            }
                        }
                    }
                    if (foundXEdge)
                    {
                        break;
                    }
                }
                //search for first black pixel on Y-Axis
                for (int l = 1; l < croppedTextOverview.Height - 1; l++)
                {
                    // Row-first scan, so the Y value can come from a different pixel than the X
                    // found above.
                    for (int k = 1; k < croppedTextOverview.Width - 1; k++)
                    {
                        var currentPixel = croppedTextOverview.GetPixel(k, l);
                        if (currentPixel.R < 120 && currentPixel.G < 120 && currentPixel.B < 120)
                        {
                            var edgeCounter = new List<System.Drawing.Color>
                                {
                                    croppedTextOverview.GetPixel(k - 1, l - 1),
                                    croppedTextOverview.GetPixel(k - 1, l),
                                    croppedTextOverview.GetPixel(k - 1, l + 1),
                                    croppedTextOverview.GetPixel(k, l - 1),
                                    croppedTextOverview.GetPixel(k, l + 1),
                                    croppedTextOverview.GetPixel(k + 1, l - 1),
                                    croppedTextOverview.GetPixel(k + 1, l),
                                    croppedTextOverview.GetPixel(k + 1, l + 1)
                                };
                            var darkPixCounter = 0;
                            foreach (var edgePixel in edgeCounter)
                            {
                                if (edgePixel.R < 120 && edgePixel.G < 120 && edgePixel.B < 120)
                                {
                                    darkPixCounter++;
                                }
                            }
                            if (darkPixCounter >= 4)
                            {
                                foundYEdge = true;
                                PixelPair1.Y = l;
                                break;

                            }
                        }
                    }
                    if (foundYEdge)
                    {
                        break;
                    }
                }
         

                // Margins in pixels; on a 1500 x 2000 image these are 27 and 60.
                var boundarysOffsetX = Convert.ToInt32(copyForEdges.Width * 0.018);
                var boundarysOffsetY = Convert.ToInt32(copyForEdges.Height * 0.03);

                // Provisional shift applied to every field. With PixelPair1.X = 40, delta 8 and
                // boundarysOffsetX 27, it is 40 - 8 - 27 = 5. The crops then start about
                // boundarysOffsetX left of the first text, and any deviation from that margin
                // measures misalignment.
                var boundarysXTmp = (PixelPair1.X - delta) - boundarysOffsetX;
                var boundarysYTmp = (PixelPair1.Y - delta) - boundarysOffsetY;

                foreach (RectBoundary currentRectBoundary in rects)
                {
                    // Crop of the field at the provisional shift, with exactly the field's
                    // fractional size. It is only used to sample the first dark pixel.
                    var tmpOffsetMap = rotatedText.Clone(new System.Drawing.Rectangle(
                        Convert.ToInt32(widthPixels * currentRectBoundary.WidthBoundary.Item1 + smallestX + boundarysXTmp),
                        Convert.ToInt32(heightPixels * currentRectBoundary.HeightBoundary.Item1 + smallestY + boundarysYTmp),
                        Convert.ToInt32((currentRectBoundary.WidthBoundary.Item2 - currentRectBoundary.WidthBoundary.Item1) * widthPixels),
                        Convert.ToInt32((currentRectBoundary.HeightBoundary.Item2 - currentRectBoundary.HeightBoundary.Item1) * heightPixels)), rotatedText.PixelFormat);

                    imageCounter++;

                    var foundDarkPixXEdge = false;
                    var foundDarkPixYEdge = false;

                    //search for first black pixel on X-Axis
                    if (currentRectBoundary.CalcXOffset)
                    {
                        // Only fields with CalcXOffset set add a sample, and each adds at most
                        // one: the first qualifying pixel in column-first order.
                        for (int k = 1; k < tmpOffsetMap.Width - 1; k++)
                        {
                            for (int l = 1; l < tmpOffsetMap.Height - 1; l++)
                            {
                                var currentPixel = tmpOffsetMap.GetPixel(k, l);
                                if (currentPixel.R < 120 && currentPixel.G < 120 && currentPixel.B < 120)
                                {                                    
                                    var edgeCounter = new List<System.Drawing.Color>
                            {
                                tmpOffsetMap.GetPixel(k - 1, l - 1),
                                tmpOffsetMap.GetPixel(k - 1, l),
                                tmpOffsetMap.GetPixel(k - 1, l + 1),
                                tmpOffsetMap.GetPixel(k, l - 1),
                                tmpOffsetMap.GetPixel(k, l + 1),
                                tmpOffsetMap.GetPixel(k + 1, l - 1),
                                tmpOffsetMap.GetPixel(k + 1, l),
                                tmpOffsetMap.GetPixel(k + 1, l + 1)
                            };
                                    var darkPixCounter = 0;
                                    foreach (var edgePixel in edgeCounter)
                                    {
                                        if (edgePixel.R < 120 && edgePixel.G < 120 && edgePixel.B < 120)
                                        {
                                            darkPixCounter++;
                                        }
                                    }
                                    if (darkPixCounter >= 4)
                                    {
                                        foundDarkPixXEdge = true;
                                        // The whole point is stored, but only its X is used in the
                                        // averaging below.
                                        tmpXOffsets.Add(new AForge.IntPoint(k, l));
                                        break;

                                    }
                                }
                            }
                            if (foundDarkPixXEdge)
                            {
                                break;
                            }
                        }
                    }

                    // Vertical counterpart: row-first scan for fields with CalcYOffset set, using
                    // the same four-of-eight neighbour rule.
                    if (currentRectBoundary.CalcYOffset)
                    {
                        for (int l = 1; l < tmpOffsetMap.Height - 1; l++)
                        {
                            for (int k = 1; k < tmpOffsetMap.Width - 1; k++)
                            {
                                var currentPixel = tmpOffsetMap.GetPixel(k, l);
                                if (currentPixel.R < 120 && currentPixel.G < 120 && currentPixel.B < 120)
                                {
                                    var edgeCounter = new List<System.Drawing.Color>
                            {
                                tmpOffsetMap.GetPixel(k - 1, l - 1),
                                tmpOffsetMap.GetPixel(k - 1, l),
                                tmpOffsetMap.GetPixel(k - 1, l + 1),
                                tmpOffsetMap.GetPixel(k, l - 1),
                                tmpOffsetMap.GetPixel(k, l + 1),
                                tmpOffsetMap.GetPixel(k + 1, l - 1),
                                tmpOffsetMap.GetPixel(k + 1, l),
                                tmpOffsetMap.GetPixel(k + 1, l + 1)
                            };
                                    var darkPixCounter = 0;
                                    foreach (var edgePixel in edgeCounter)
                                    {
                                        if (edgePixel.R < 120 && edgePixel.G < 120 && edgePixel.B < 120)
                                        {
                                            darkPixCounter++;
                                        }
                                    }
                                    if (darkPixCounter >= 4)
                                    {
                                        foundDarkPixYEdge = true;
                                        // Only the Y of this point is used later.
                                        tmpYOffsets.Add(new AForge.IntPoint(k, l));
                                        break;

                                    }
                                }
                            }
                            if (foundDarkPixYEdge)
                            {
                                break;
                            }
                        }
                    }
                    
                   
                }               

                // Sums of the sampled positions; the division below is integer division.
                var averageXTuple = 0;
                var averageYTuple = 0;

                foreach(AForge.IntPoint tmpXTuple in tmpXOffsets)
                {
                    averageXTuple += tmpXTuple.X;
                }

                foreach (AForge.IntPoint tmpYTuple in tmpYOffsets)
                {
                    averageYTuple += tmpYTuple.Y;
                }

                // Average sampled position minus the margin the crops were shifted by. X samples
                // 30, 34 and 29 give 93 / 3 = 31, and 31 - 27 = 4. If no field produced a sample,
                // Count is 0, the division throws, and the catch block reports it.
                var tmpXOffset2 = averageXTuple/tmpXOffsets.Count - boundarysOffsetX;
                var tmpYOffset2 = averageYTuple/tmpYOffsets.Count - boundarysOffsetY;


                // Final shift, continuing the example: 5 + 4 = 9. It applies to every field crop,
                // to its outline and to its preview image.
                var trueXOffset = boundarysXTmp + tmpXOffset2;
                var trueYOffset = boundarysYTmp + tmpYOffset2;
                imageCounter = 0;


                // The connection and credential check is awaited before any field is cropped for
                // OCR. If it throws, no field is sent and the catch block reports the exception.
                OcrWebService webService = new OcrWebService(Server);
                await webService.CheckConnectionAndAuth(_user, _password);


                Dictionary<RectBoundary, Bitmap> boundarysMap = new Dictionary<RectBoundary, Bitmap>();


                // Every Clone from this copy yields a separate Bitmap, so each worker task owns
                // its crop. No Bitmap is shared between threads.
                var rotatedTextCopy = new Bitmap(rotatedText);

                foreach (RectBoundary rectBoundary in rects)
                {
                    // Final crop at the fractional position plus reference corner plus the shared
                    // shift, sized to the field's fractions.
                    var tmpMap = rotatedTextCopy.Clone(new System.Drawing.Rectangle(
                         Convert.ToInt32(widthPixels * rectBoundary.WidthBoundary.Item1 + smallestX + trueXOffset),
                         Convert.ToInt32((heightPixels * rectBoundary.HeightBoundary.Item1) + smallestY + trueYOffset),
                         Convert.ToInt32((rectBoundary.WidthBoundary.Item2 - rectBoundary.WidthBoundary.Item1) * widthPixels),
                         Convert.ToInt32((rectBoundary.HeightBoundary.Item2 - rectBoundary.HeightBoundary.Item1) * heightPixels)), rotatedText.PixelFormat);

                    boundarysMap.Add(rectBoundary, tmpMap);

                    // Black outline on the canvas marking where this field was cut, using the same
                    // coordinates as the crop.
                    System.Windows.Shapes.Rectangle tmpViewRect = new System.Windows.Shapes.Rectangle();
                    tmpViewRect.StrokeThickness = 2;
                    tmpViewRect.Stroke = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 0, 0));
                    tmpViewRect.Width = widthPixels * (rectBoundary.WidthBoundary.Item2 - rectBoundary.WidthBoundary.Item1);
                    tmpViewRect.Height = heightPixels * (rectBoundary.HeightBoundary.Item2 - rectBoundary.HeightBoundary.Item1);
                    canvas.Children.Add(tmpViewRect);
                    Canvas.SetLeft(tmpViewRect, widthPixels * rectBoundary.WidthBoundary.Item1 + smallestX + trueXOffset);
                    Canvas.SetTop(tmpViewRect, heightPixels * rectBoundary.HeightBoundary.Item1 + smallestY + trueYOffset);
                    // The outline and the preview image are stored on the boundary, so the worker
                    // can reach its own preview later.
                    rectBoundary.rectView = tmpViewRect;

                    // Empty image placed at the field's position; BoundaryWorker fills it with the
                    // cleaned crop.
                    System.Windows.Controls.Image partImage = new System.Windows.Controls.Image();
                    canvas.Children.Add(partImage);
                    Canvas.SetLeft(partImage, widthPixels * rectBoundary.WidthBoundary.Item1 + smallestX + trueXOffset);
                    Canvas.SetTop(partImage, heightPixels * rectBoundary.HeightBoundary.Item1 + smallestY + trueYOffset);
                    rectBoundary.partImage = partImage;
                }                

                var tmpTaskList = new List<Task>();

                foreach (var pair in boundarysMap)
                {

                    // Each foreach iteration has its own pair variable, so every lambda sees its
                    // own field and bitmap. Start queues the work on the thread pool.
                    Task currentTask = new Task(() => BoundaryWorker(pair.Value, widthPixels, pair.Key,
                      smallestX, trueXOffset, heightPixels, smallestY, trueYOffset, webService));
                    currentTask.Start();
                    tmpTaskList.Add(currentTask);
                }

                // Resumes on the UI thread through the WPF synchronization context. The first
                // exception thrown by any worker is rethrown here and goes to the catch block.
                await Task.WhenAll(tmpTaskList.ToArray());

                //combine all boundaries to result Set
                Result.KassenName = KasseBoundary.Text;
                // The workers have all finished at this point, so every boundary's Text has been
                // written by its own task.
                Result.KostenTraegerNummer = KostenTraegerNummerBoundary.Text;
                Result.Adresse = AddressBoundary.Text;
                Result.GeburtsDatum = GebDatumBoundary.Text;
                Result.GueltigkeitsDatum = GueltigDatBoundary.Text;
                Result.KassenNummer = KassenNummerBoundary.Text;
                Result.VersichertenNummer = VersichertenNummerBoundary.Text;
                Result.StatusNummer = StatusNummerBoundary.Text;
                Result.BetriebsstaetteNummer = BetriebsStaetteNummerBoundary.Text;
                Result.ArztNummer = ArztNummerBoundary.Text;
                Result.Datum = DatumBoundary.Text;

                // Records which scan the values came from.
                Result.SourceFile = ImageFile;

                // Raised on the thread OnLoad continues on, which is the UI thread after the await
                // above.
                ResultReady?.Invoke(this, new OcrResultEventArgs { Result = Result });
            }
            catch (Exception ex)
            {
                // Result is the object created at the start of OnLoad, so on an early failure it
                // carries no field values.
                ResultReady?.Invoke(this, new OcrResultEventArgs { Error = ex, Result = Result });
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for one field: thresholds the crop, removes small dark
        /// specks, smooths the edges, sends the image for OCR, then shows the cleaned crop. The
        /// extra position arguments are not used in its body.
        /// </summary>
        private void BoundaryWorker(System.Drawing.Bitmap tmpMap, int widthPixels,  RectBoundary boundary,
            int smallestX, int trueXOffset, int heightPixels, int smallestY, int trueYOffset, OcrWebService webService)
        {
            // Hard threshold: any pixel with all channels under 200 turns black, everything else
            // white. BlackDotFilterTwo and EdgeEasing therefore see only pure black and white.
            for (int i = 0; i < tmpMap.Width; i++)
            {
                for (int j = 0; j < tmpMap.Height; j++)
                {
                    var tmpPixel = tmpMap.GetPixel(i, j);

                    if (tmpPixel.R < 200 && tmpPixel.G < 200 && tmpPixel.B < 200)
                    {
                        tmpMap.SetPixel(i, j, System.Drawing.Color.Black);
                    }
                    else
                    {
                        tmpMap.SetPixel(i, j, System.Drawing.Color.White);
                    }
                }
            }

            // No label array is passed, so BlackDotFilterTwo allocates a fresh one sized to this
            // crop.
            tmpMap = BlackDotFilterTwo(tmpMap, null, boundary.Name.ToString());
            tmpMap = EdgeEasing(tmpMap);

            using (var ms = new MemoryStream())
            {
                tmpMap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                
                // Blocks this pool thread until the service answers. An exception from the request
                // faults the task and reaches OnLoad through Task.WhenAll.
                boundary.Text = webService.RequestTextFromImage(tmpMap, boundary.Name.ToString(), boundary.possibleContentChars).GetAwaiter().GetResult();
            }

            // WPF elements may only be touched on the thread that owns them, so the preview is set
            // through the window's Dispatcher. Invoke waits until the UI thread has run it.
            Dispatcher.Invoke(() =>
            {
                boundary.partImage.Source = ConvertToBitmap(tmpMap);
            });
        }

        /// <summary>
        /// Returns a smoothed copy. All neighbour tests read the input bitmap and all writes go to
        /// the copy, so earlier changes never affect later decisions. Border pixels keep their
        /// input values.
        /// </summary>
        public System.Drawing.Bitmap EdgeEasing(System.Drawing.Bitmap bitmap)
        {
            Bitmap copyForEdgeEasing = new Bitmap(bitmap);

            for (int i = 1; i < bitmap.Width - 1; i++)
            {
                for (int j = 1; j < bitmap.Height - 1; j++)
                {
                    var tmpPixel = bitmap.GetPixel(i, j);
                    // Dark pixel (all channels under 100). It stays black only if at least two of
                    // its four direct neighbours are dark. The end pixel of a one-pixel-wide
                    // stroke has one such neighbour and is whitened.
                    if (tmpPixel.R < 100 && tmpPixel.G < 100 && tmpPixel.B < 100)
                    {
                        var foundDarkPixels = new List<System.Drawing.Color> {
                            bitmap.GetPixel(i - 1, j),
                            bitmap.GetPixel(i , j - 1),
                            bitmap.GetPixel(i , j + 1),
                            bitmap.GetPixel(i + 1, j)
                        };

                        var darkEdgePixels = 0;
                        foreach (var tmpFoundPixel in foundDarkPixels)
                        {
                            if (tmpFoundPixel.R < 100 && tmpFoundPixel.G < 100 && tmpFoundPixel.B < 100)
                            {
                                darkEdgePixels++;
                            }
                        }
                        if (darkEdgePixels >= 2)
                        {
                            copyForEdgeEasing.SetPixel(i, j, System.Drawing.Color.Black);
                        }
                        else
                        {
                            copyForEdgeEasing.SetPixel(i, j, System.Drawing.Color.White);
                        }
                    }
                    else
                    {

                        // Light pixel. It is filled black when at least five of its eight
                        // neighbours are dark, which closes small holes and notches. Here "dark"
                        // means all channels under 120.
                        var edgeCounter = 0;
                        var foundEdgePixels = new List<System.Drawing.Color>
                    {
                        bitmap.GetPixel(i-1, j-1),
                        bitmap.GetPixel(i-1, j ),
                        bitmap.GetPixel(i-1, j+1),
                        bitmap.GetPixel(i , j-1),
                        bitmap.GetPixel(i , j+1),
                        bitmap.GetPixel(i+1, j-1),
                        bitmap.GetPixel(i+1, j),
                        bitmap.GetPixel(i+1, j+1)
                    };

                        foreach (var tmpEdgePixel in foundEdgePixels)
                        {
                            if (tmpEdgePixel.R < 120 && tmpEdgePixel.G < 120 && tmpEdgePixel.B < 120)
                            {
                                edgeCounter++;
                            }
                        }
                        if (edgeCounter >= 5)
                        {
                            copyForEdgeEasing.SetPixel(i, j, System.Drawing.Color.Black);
                        }
                    }
                }
            }
            // Callers must use this return value; the bitmap passed in is not changed.
            return copyForEdgeEasing;
        }

        /// <summary>
        /// Removes small dark components from bitMap in place and returns the same object.
        /// pixelArray labels every pixel: 0 means not yet visited, -1 means light or removed, and a
        /// positive number is the component it joined. A caller may pass its own array of the
        /// bitmap's size; otherwise one is created.
        /// </summary>
        public System.Drawing.Bitmap BlackDotFilterTwo(System.Drawing.Bitmap bitMap, int[,] pixelArray, string boundaryName)
        {
            int structCounter = 0;

            if (pixelArray == null)
            {
                pixelArray = new int[bitMap.Width, bitMap.Height];
            }

            for (int i = 0; i < bitMap.Width; i++)
            {
                for (int j = 0; j < bitMap.Height; j++)
                {
                    // Pixels already labelled by an earlier flood fill are skipped, so each
                    // component is traced once.
                    if (pixelArray[i, j] == 0)
                    {
                        var tmpPixel = bitMap.GetPixel(i, j);

                        var tmpIndex = new Tuple<int, int>(i, j);

                        // Each unvisited dark pixel (all channels under 100) starts a new
                        // component number and a flood fill from there.
                        if (tmpPixel.R < 100 && tmpPixel.G < 100 && tmpPixel.B < 100)
                        {
                            structCounter = structCounter + 1;
                            followNeighbors(tmpIndex, bitMap, pixelArray, structCounter, null, boundaryName);
                        }
                        else
                        {
                            // Light pixels are marked so later fills skip them without reading the
                            // bitmap again.
                            pixelArray[i, j] = -1;
                        }
                    }

                }

            }

            // Same instance as bitMap, returned so calls can be chained.
            return bitMap;
        }

        /// <summary>
        /// Depth-first flood fill using an explicit stack instead of recursion. Neighbours are
        /// taken from a 5 x 5 window, so dark pixels up to two apart join one component, and
        /// one-pixel gaps are bridged.
        /// </summary>
        private void followNeighbors(Tuple<int, int> startTuple, System.Drawing.Bitmap bitMap, int[,] pixelArray, int structCounter, List<Tuple<int, int>> allStructTuples, String boundaryName)
        {
            if (allStructTuples == null)
            {
                allStructTuples = new List<Tuple<int, int>>();
            }
            if (!allStructTuples.Contains(startTuple))
            {
                allStructTuples.Add(startTuple);
            }

            // allStructTuples gathers every pixel reached in this fill; it decides the component's
            // size and which pixels get erased.
            var pendingTuples = new Stack<Tuple<int, int>>();
            pendingTuples.Push(startTuple);
            while (pendingTuples.Count > 0)
            {
                startTuple = pendingTuples.Pop();
                List<Tuple<int, int>> tmpNeighbors = new List<Tuple<int, int>>();

                // Offsets from -2 to 2 on both axes give the 24 surrounding pixels; the centre is
                // skipped.
                for (int i = -2; i <= 2; i++)
                {
                    for (int j = -2; j <= 2; j++)
                    {
                        if (i == 0 && j == 0)
                        {
                            continue;
                        }
                        var tmpNeighbor = new Tuple<int, int>(startTuple.Item1 + i, startTuple.Item2 + j);
                        // Keeps the neighbour inside the bitmap before GetPixel is called.
                        if (Enumerable.Range(0, bitMap.Width).Contains(tmpNeighbor.Item1) && Enumerable.Range(0, bitMap.Height).Contains(tmpNeighbor.Item2))
                        {
                            var tmpColor = bitMap.GetPixel(tmpNeighbor.Item1, tmpNeighbor.Item2);
                            if (tmpColor.R < 100 && tmpColor.G < 100 && tmpColor.B < 100)
                            {
                                // A dark neighbour joins only if it is new to this fill and not
                                // labelled by an earlier one. It is labelled immediately, so it
                                // cannot be queued twice.
                                if (!allStructTuples.Contains(tmpNeighbor) && pixelArray[tmpNeighbor.Item1, tmpNeighbor.Item2] == 0)
                                {
                                    pixelArray[tmpNeighbor.Item1, tmpNeighbor.Item2] = structCounter;
                                    tmpNeighbors.Add(tmpNeighbor);
                                    allStructTuples.Add(tmpNeighbor);
                                }
                            }
                            else
                            {
                                // Light neighbours are labelled -1, which also spares the outer
                                // loop from reading them again.
                                pixelArray[tmpNeighbor.Item1, tmpNeighbor.Item2] = -1;
                            }
                        }
                    }
                }

                if (tmpNeighbors.Count > 0)
                {
                    // Pushed in reverse, so the first neighbour found is popped first.
                    for (int n = tmpNeighbors.Count - 1; n >= 0; n--)
                    {
                        pendingTuples.Push(tmpNeighbors[n]);
                    }
                }
                else
                {
                    // When a popped pixel yields no new neighbours and fewer than 12 pixels have
                    // been collected so far, all collected pixels are whitened and labelled -1. A
                    // five-pixel speck is fully collected on the first pop, so the next leaf
                    // erases it.
                    if (allStructTuples.Count < 12)
                    {
                        foreach (Tuple<int, int> tmp in allStructTuples)
                        {
                            bitMap.SetPixel(tmp.Item1, tmp.Item2, System.Drawing.Color.White);
                            pixelArray[tmp.Item1, tmp.Item2] = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Speck removal using 3 x 3 connectivity, done in one raster pass that merges pixel lists.
        /// Components of six pixels or fewer are whitened in place. Each pixel lookup searches
        /// every list, so cost grows with the number of dark pixels.
        /// </summary>
        public void BlackDotFilter(System.Drawing.Bitmap bitmap)
        {
            var structList = new List<List<Tuple<int, int>>>();
            int radius = 1;
            var listOfOffsets = new List<Tuple<int, int>>();

            // Scans column by column. By the time a pixel is reached, its left neighbours and
            // upper neighbours are already assigned to lists.
            for (int i = 0; i < bitmap.Width; i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    var tmpPixel = bitmap.GetPixel(i, j);
                    var tmpIndex = new Tuple<int, int>(i, j);
                    if (tmpPixel.R < 100 && tmpPixel.G < 100 && tmpPixel.B < 100)
                    {
                        var tmpList = new List<int>();

                        for (int k = -radius; k <= radius; k++)
                        {
                            for (int l = -radius; l <= radius; l++)
                            {
                                if (k == 0 && l == 0)
                                {
                                    continue;
                                }

                                var tmpCoordinates = new Tuple<int, int>(i + k, j + l);
                                foreach (List<Tuple<int, int>> struc in structList)
                                {
                                    if (struc.Contains(tmpCoordinates))
                                    {
                                        tmpList.Add(structList.IndexOf(struc));
                                    }
                                }
                                listOfOffsets.Add(new Tuple<int, int>(k, l));

                            }
                        }

                        //new list if neighbors weren't found
                        if (tmpList.Count == 0)
                        {
                            // No neighbour belongs to a list yet, so the pixel starts a new
                            // component.
                            var tmpStruct = new List<Tuple<int, int>>();
                            tmpStruct.Add(tmpIndex);
                            structList.Add(tmpStruct);
                            continue;

                        }

                        //add to existing list if only one neighbor was found 
                        if (tmpList.Distinct().Count() == 1)
                        {
                            // Every neighbour lies in the same list, so the pixel simply joins it.
                            structList[tmpList.FirstOrDefault()].Add(tmpIndex);
                            continue;

                        }
                        else if (tmpList.Distinct().Count() > 1)
                        {
                            // The pixel touches several lists, so they are merged. Indices are
                            // removed highest first, so each RemoveAt leaves the lower indices
                            // still valid; for lists 1 and 3, list 3 is removed, then list 1.
                            var tmpSortedListDescending = tmpList.Distinct().ToList().OrderByDescending(index => index);
                            var tmpCompleteList = new List<Tuple<int, int>>();

                            foreach (var item in tmpSortedListDescending)
                            {
                                tmpCompleteList.AddRange(structList[item]);
                                // The merged list is appended at the end, so list indices change
                                // after every merge and are recomputed for each pixel.
                                structList.RemoveAt(item);
                            }

                            tmpCompleteList.Add(tmpIndex);
                            structList.Add(tmpCompleteList);
                        }

                    }

                }
            }

            foreach (List<Tuple<int, int>> completeStruct in structList)
            {
                // Components of at most six pixels are treated as noise and whitened.
                if (completeStruct.Count() <= 6)
                {
                    foreach (var tmpItem in completeStruct)
                    {
                        bitmap.SetPixel(tmpItem.Item1, tmpItem.Item2, System.Drawing.Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// Nearest-neighbour enlargement: each source pixel becomes a 2 x 2 block in a new bitmap,
        /// so a 10 x 5 input gives 20 x 10. GDI+ SetPixel does not accept indexed pixel formats, so
        /// an input in such a format throws.
        /// </summary>
        public static System.Drawing.Bitmap ResizeBitmap2x(System.Drawing.Bitmap bitmap)
        {
            Bitmap bitmap2 = new Bitmap(bitmap.Width * 2, bitmap.Height * 2, bitmap.PixelFormat);
            for (int i = 0; i < bitmap.Width; i++)
            {
                for (int j = 0; j < bitmap.Height; j++)
                {
                    for (int k = 0; k < 2; k++)
                        for (int l = 0; l < 2; l++)
                            bitmap2.SetPixel(i * 2 + k, j * 2 + l, bitmap.GetPixel(i, j));
                }
            }
            return bitmap2;
        }

        /// <summary>
        /// Wraps the byte array in a MemoryStream and decodes it as a WPF image source. The array
        /// must hold data in a format WPF can decode.
        /// </summary>
        public static ImageSource ByteToImage(byte[] imageData)
        {
            BitmapImage biImg = new BitmapImage();
            MemoryStream ms = new MemoryStream(imageData);
            biImg.BeginInit();
            biImg.StreamSource = ms;
            biImg.EndInit();

            return biImg;
        }

        /// <summary>
        /// Adds nothing to the base rendering.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Converts AForge IntPoint corners into System.Drawing points so Graphics.DrawPolygon can
        /// draw them.
        /// </summary>
        private System.Drawing.Point[] ToPointsArray(List<IntPoint> points)
        {
            System.Drawing.Point[] array = new System.Drawing.Point[points.Count];

            for (int i = 0, n = points.Count; i < n; i++)
            {
                array[i] = new System.Drawing.Point(points[i].X, points[i].Y);
            }

            return array;
        }

        /// <summary>
        /// Bridges GDI+ and WPF: the bitmap is encoded as BMP into memory and decoded as a
        /// BitmapImage for use as an Image.Source.
        /// </summary>
        public BitmapImage ConvertToBitmap(System.Drawing.Bitmap src) {
            MemoryStream ms = new MemoryStream();
            src.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            var image = new BitmapImage();
            image.BeginInit();
            // Save leaves the stream positioned at its end, and decoding starts from the current
            // position, so the stream is rewound first.
            ms.Seek(0, SeekOrigin.Begin);
            image.StreamSource = ms;
            image.EndInit();
            return image;
        }
    }   
}
