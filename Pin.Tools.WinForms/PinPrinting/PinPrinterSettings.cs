/*
 * Reads and writes each report's printer and copy count as application ini values. Each report
 * gets a section named "REPORT_" plus its key, with PRINTER and COPIES entries. The list of
 * reports comes from PinReportRegistry's resource entries, so only reports listed there are read
 * back. A missing value defaults to an empty printer and one copy.
 */
using System.Collections.Generic;

namespace Pin.Tools.PinPrinting
{
    public class PinPrinterSettings
    {
        private const string INIKEY_Report = "REPORT_";
        private const string INIKEY_Printer = "PRINTER";
        private const string INIKEY_Copies = "COPIES";


        /// <summary>
        /// Returns an empty list when the registry finds no report resource.
        /// </summary>
        public List<PinPrinterSetting> ReadPrinterSettings()
        {
            var printerSettings = new List<PinPrinterSetting>();
            printerSettings.Clear();
            
            //Alle ausgewiesenen Reports aus dem RessourceFileHolen
            PinReportRegistry rep = new PinReportRegistry();
            foreach (KeyValuePair<string, string> report in rep.GetAllReportsFromResourceFile())
            {
                PinPrinterSetting ps = GetPrinterSettingForReport(report.Key);
                // The resource key becomes the ini key, and the resource value becomes the display
                // name.
                ps.ReportName = report.Value;
                printerSettings.Add(ps);
            }
            return printerSettings;
        }

        public void WritePrinterSettings(List<PinPrinterSetting> printerSettings)
        {
            foreach (PinPrinterSetting setting in printerSettings)
            {
                // A ReportKey of "Invoice" writes to the section "REPORT_Invoice"; the key is used
                // as is, with no escaping.
                TordaLia.Ini.SetIniValue<string>(IniType.Application, INIKEY_Report + setting.ReportKey, INIKEY_Printer, setting.Printer);
                TordaLia.Ini.SetIniValue<int>(IniType.Application, INIKEY_Report + setting.ReportKey, INIKEY_Copies, setting.NumberOfCopies);
            }
        }

        public PinPrinterSetting GetPrinterSettingForReport(string reportKey)
        {
            var ps = new PinPrinterSetting();
            ps.ReportKey = reportKey;
            ps.ReportName = "";
            ps.Printer = TordaLia.Ini.GetIniValue<string>(IniType.Application, INIKEY_Report + reportKey, INIKEY_Printer, "");
            // The default of 1 means a report with no stored value prints one copy.
            ps.NumberOfCopies = TordaLia.Ini.GetIniValue<int>(IniType.Application, INIKEY_Report + reportKey, INIKEY_Copies, 1);
            return ps;
        }
    }
}
