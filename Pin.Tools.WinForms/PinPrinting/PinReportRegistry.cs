/*
 * Keeps a dictionary of report keys and names, reads the report list from an embedded resource of
 * the entry assembly, and sends an XtraReport or GridControl to preview, printer, print dialog or
 * PDF. GetResourceFileName finds the one resource whose name contains ".PRINTFORMS", and both
 * AddReport and GetAllReportsFromResourceFile use it. PrintReport does nothing for null, for other
 * object types, or for an option none of its branches matches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Linq;
using DevExpress.XtraReports.UI;
using Pin.Tools.Helpers.WinForms;

namespace Pin.Tools.PinPrinting
{
    public class PinReportRegistry
    {
        /// <summary>
        /// Maps key to display name; RegisteredReports hands out this same instance rather than a
        /// copy.
        /// </summary>
        private Dictionary<string, string> _reportRegistry = new Dictionary<string, string>();

        public Dictionary<string, string> RegisteredReports
        {
            get { return _reportRegistry; }
        }

        /// <summary>
        /// When the resource holds a string for reportName, that name is used as the key and the
        /// string as the name. Otherwise the key is the current count as text and the name is
        /// reportName, so "A" and then "B" added to an empty registry get keys "0" and "1".
        /// Dictionary.Add throws on a key that already exists.
        /// </summary>
        public void AddReport(string reportName, string resourceFile)
        {
            if (String.IsNullOrEmpty(resourceFile))
            {
                resourceFile = GetResourceFileName();
            }

            string key = "";
            string name = "";
            
            if (!String.IsNullOrEmpty(resourceFile))
            {
                // ResourceManager takes the base name without ".resources" and looks it up in the
                // entry assembly.
                ResourceManager rm = new ResourceManager(resourceFile, Assembly.GetEntryAssembly());
                key = reportName;
                name = rm.GetString(reportName);
            }

            if (String.IsNullOrEmpty(name))
            {
                key = _reportRegistry.Count.ToString();
                name = reportName;
            }

            _reportRegistry.Add(key, name);
        }

        public void AddReport(string reportName)
        {
            AddReport(reportName, "");
        }

        /// <summary>
        /// Each branch returns as soon as its option matches, so at most one action runs.
        /// </summary>
        public void PrintReport(object report, PinPrintOptions printOption)
        {
            if (report == null) { return; }

            if (report is XtraReport)
            {
                XtraReport xreport = report as XtraReport;
                if (printOption == PinPrintOptions.Preview)
                {
                    xreport.ShowPreview();
                    return;
                }
                if (printOption == PinPrintOptions.PrintToPrinter)
                {
                    xreport.Print();
                    return;
                }
                if (printOption == PinPrintOptions.ChoosePrinter)
                {
                    xreport.PrintDialog();
                    return;
                }
                if (printOption == PinPrintOptions.PrintPdf)
                {
                    // PDF export from here always prompts for a path and opens the file
                    // afterwards.
                    PinPrintXtraControlToPdf.PrintXtraReport(xreport, true, true);
                    return;
                }
            }

            if (report is DevExpress.XtraGrid.GridControl)
            {
                DevExpress.XtraGrid.GridControl grid = report as DevExpress.XtraGrid.GridControl;
                if (printOption == PinPrintOptions.Preview)
                {
                    grid.ShowPrintPreview();
                    return;
                }
                if (printOption == PinPrintOptions.PrintToPrinter)
                {
                    grid.Print();
                    return;
                }
                if (printOption == PinPrintOptions.ChoosePrinter)
                {
                    grid.PrintDialog();
                    return;
                }
                if (printOption == PinPrintOptions.PrintPdf)
                {
                    PinPrintXtraControlToPdf.PrintXtraGrid(grid, true, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns every key/value pair of the report resource for the current UI-independent
        /// CurrentCulture, or an empty dictionary when no resource is found.
        /// </summary>
        public Dictionary<string, string> GetAllReportsFromResourceFile()
        {
            var reports = new Dictionary<string, string>();
            string resFileName = GetResourceFileName();

            if (!String.IsNullOrEmpty(resFileName))
            {
                ResourceManager rm = new ResourceManager(resFileName, Assembly.GetEntryAssembly());
                // With createIfNotExists and tryParents both true, the set is loaded on demand and
                // falls back to parent cultures down to the neutral resources.
                using (System.Resources.ResourceSet rs = rm.GetResourceSet(CultureInfo.CurrentCulture, true, true))
                {
                    var enumerator = rs.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        reports.Add(enumerator.Entry.Key.ToString(), enumerator.Entry.Value.ToString());
                    }
                }
            }
            return reports;
        }

        /// <summary>
        /// Returns the manifest resource name without its last extension, e.g.
        /// "App.Properties.PrintForms.resources" becomes "App.Properties.PrintForms", or "" when
        /// none matches.
        /// </summary>
        private string GetResourceFileName()
        {
            //RessourceFile mit dem Report bestimmen
            string res = "";

            // ToUpper makes the match case-insensitive, and SingleOrDefault throws if more than
            // one resource name contains ".PRINTFORMS".
            string resName = Assembly.GetEntryAssembly().GetManifestResourceNames().Where(n => n.ToUpper().Contains(".PRINTFORMS")).SingleOrDefault();
            if (!String.IsNullOrEmpty(resName))
            {
                res = resName.Remove(resName.LastIndexOf("."));
            }

            return res;
        }
    }
}
