// Stand-in for MiniConverter.exe (import of Mini302 V2 data into the V3 database): there is no Mini302 V2 installation
// whose data could be converted, so it says so and ends with exit code 1 (nothing imported).
namespace MiniConverter
{
    using System.Windows.Forms;

    public static class Program
    {
        public static int Main(string[] args)
        {
            MessageBox.Show("Es wurden keine Daten von Mini302 V2 gefunden. Es wurde nichts importiert.", "Mini302-Konverter",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 1;
        }
    }
}
