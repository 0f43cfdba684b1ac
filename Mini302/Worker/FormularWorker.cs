/*
 * Manages print form layouts for the DevExpress reports: user-defined forms stored in the
 * database, forms shipped as .repx files beside the assembly, and a generated standard form.
 * FormularId encodes the origin: positive ids are database rows, -1 marks a shipped file with
 * FilePath set, and 0 is the standard form. Lists from GetAlleFormulare feed the selection,
 * LoadFormularLayout fills Layout on demand before copying, and RunFormDesigner replaces the
 * layout bytes in memory. The chosen form for each type is kept in the StandardFormular ini
 * section, by id for database forms and by name otherwise.
 */
using DevExpress.XtraReports.UI;

using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Enums;

using Pin.Mini302.Reports.KV;
using Pin.Mini302.Reports.ME;
using Pin.Mini302.Reports.PR;
using Pin.Mini302.Reports.ZZ;

using Pin.Tools;

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.Worker
{
    public class FormularWorker
    {
        /// <summary>
        /// Each known form type gets its matching report base class; enum values not listed fall
        /// back to a plain XtraReport.
        /// </summary>
        public static XtraReport GetReportFromFormularTyp(FormularTyp formularTyp)
        {
            switch (formularTyp)
            {
                case FormularTyp.Krankenkasse:
                    return new KvBasis();
                case FormularTyp.Zuzahlung:
                    return new ZzBasis();
                case FormularTyp.Privat:
                    return new PrBasis();
                case FormularTyp.Mengenangabe:
                    return new MeBasis();
                // Standard
                default:
                    return new XtraReport();
            }
        }

        public static void LoadFormularLayout(Formular formular)
        {
            // Expects Layout to be non-null; any non-empty array counts as already loaded and is
            // left as it is.
            if (formular.Layout.Length > 0)
                return;

            if (formular.FormularId > 0)
            {
                using (var context = new Mini302Context(false))
                {
                    // AutoDetectChanges ist hier zum Laden ausgestellt.
                    context.Configuration.AutoDetectChangesEnabled = false;

                    // Find looks up the primary key; if the row no longer exists, Layout stays
                    // unchanged and the method returns silently.
                    var formularFound = context.Formulare.Find(formular.FormularId);
                    if (formularFound == null)
                        return;

                    formular.Layout = formularFound.Layout;
                }
            }
            else if (formular.FormularId == -1 && File.Exists(formular.FilePath))
            {
                // Formular von der Festplatte laden
                try
                {
                    // Shipped forms (id -1) take the whole .repx file as layout bytes; a missing
                    // file is skipped silently, while a read error is logged as a warning and
                    // shown to the user, leaving Layout unchanged.
                    formular.Layout = File.ReadAllBytes(formular.FilePath);
                }
                catch (Exception exception)
                {
                    TordaLia.Logger.Warn($"Fehler beim Laden eines Formularlayouts für ein eingebautes Formular \"{formular.Name}\"", exception);
                    MessageBox.Show($"Beim Laden des Formulars ist folgender Fehler aufgetreten:\n{exception.Message}\nDas Formular wurde nicht geladen.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public static List<Formular> GetAlleFormulare()
        {
            var list = new List<Formular>();

            // Distinct keeps enum members that share a numeric value from being loaded twice,
            // since GetValues returns every member.
            foreach (FormularTyp formularTyp in Enum.GetValues(typeof(FormularTyp)).Cast<FormularTyp>().Distinct())
            {
                list.AddRange(GetAlleFormulare(formularTyp));
            }

            return list;
        }

        /// <summary>
        /// Gibt eine Liste mit allen bekannten Formularen zurück
        /// </summary>
        public static List<Formular> GetAlleFormulare(FormularTyp formularTyp)
        {
            var forms = new List<Formular>();

            // DB-Formulare laden
            using (var context = new Mini302Context(false))
            {
                // Only rows with a null DlDat and the requested Typ are loaded, untracked so that
                // they remain plain objects after the context is disposed.
                forms.AddRange(context.Formulare.AsNoTracking().Where(f => f.DlDat == null && f.Typ == (int)formularTyp).ToList());
                forms.ForEach(f =>
                {
                    f.Art = "Benutzerdefiniert";
                    f.FromFile = false;
                });
            }

            // commitete Formulare laden
            var path = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location), "Formulare", formularTyp.ToString());
            // Shipped files are looked up in Formulare\<enum name> next to the calling assembly,
            // for example Formulare\Krankenkasse; if that folder is missing, only the database
            // forms are returned.
            if (Directory.Exists(path))
            {
                foreach (var filePath in Directory.EnumerateFiles(path, "*.repx").ToList())
                {
                    // Shipped forms get id -1 and no Layout here; LoadFormularLayout reads the
                    // file later through FilePath.
                    var form = new Formular()
                    {
                        Name = Path.GetFileNameWithoutExtension(filePath),
                        FilePath = filePath,
                        FormularId = -1,
                        FromFile = true,
                        Typ = (int)formularTyp,
                        Art = "Mitgeliefert"
                    };
                    // A file with the same name and a TXT extension supplies the description;
                    // without one, the form name is used as the description.
                    var descriptionFilePath = Path.ChangeExtension(filePath, "TXT");
                    form.Beschreibung = File.Exists(descriptionFilePath)
                        ? File.ReadAllText(descriptionFilePath)
                        : form.Name;
                    forms.Add(form);
                }
            }

            return forms;
        }

        public static Formular CreateCopy(Formular basis)
        {
            // The layout is loaded first so that Clone copies the stored bytes; the cloned array
            // keeps designer edits to the copy from changing the original's layout.
            LoadFormularLayout(basis);

            // Das Formular erschaffen
            return new Formular
            {
                Typ = basis.Typ,
                Name = basis.Name + " (Kopie)",
                Beschreibung = basis.Beschreibung,
                FromFile = false,
                Art = "Benutzerdefiniert",
                Layout = (byte[])basis.Layout.Clone()
            };            
        }

        public static Formular GetEingestelltesFormular(FormularTyp formularTyp, List<Formular> formulare)
        {
            // Id and name are read from keys built from the type name, for example IdKrankenkasse
            // and NameKrankenkasse; the defaults 0 and empty mean that nothing has been chosen.
            int formularId = TordaLia.Ini.GetIniValue(IniType.Standard, $"StandardFormular", "Id" + formularTyp.ToString(), 0);
            string formularName = TordaLia.Ini.GetIniValue(IniType.Standard, $"StandardFormular", "Name" + formularTyp.ToString(), "");
            Formular formular;

            // Gab es noch gar keine Einstellung => Standard benutzen oder ein vorhandenes benutzerdefiniertes
            if (String.IsNullOrWhiteSpace(formularName) & formularId == 0)
            {
                // With no setting, an entry with id 0 in the supplied list is preferred; otherwise
                // a new standard form is built.
                if (formulare != null && formulare.Any(f => f.FormularId == 0))
                    formular = formulare.First(f => f.FormularId == 0);
                else
                    formular = GetStandardFormular(formularTyp);
            }
            else // Es gab eine Einstellung
            {
                // With a setting, a missing list is loaded first; a positive id matches by id,
                // anything else matches by name ignoring case. When nothing matches, the result is
                // null, for example for a stored id whose row is gone.
                if (formulare == null)
                    formulare = GetAlleFormulare(formularTyp);

                if (formularId > 0)
                    formular = formulare.FirstOrDefault(f => f.FormularId == formularId);
                else
                    formular = formulare.FirstOrDefault(f => f.Name.Equals(formularName, StringComparison.InvariantCultureIgnoreCase));
            }

            return formular;
        }
        public static Formular GetEingestelltesFormular(FormularTyp formularTyp)
        {
            return GetEingestelltesFormular(formularTyp, null);
        }

        public static void SetEingestelltesFormular(FormularTyp formularTyp, Formular formular)
        {
            // Zunächst die Einstellungen leeren
            TordaLia.Ini.SetIniValue(IniType.Standard, $"StandardFormular", "Name" + formularTyp.ToString(), "");
            // Both keys are cleared first so that at most one of them is set after this call,
            // which lets GetEingestelltesFormular decide between id and name lookup.
            TordaLia.Ini.SetIniValue(IniType.Standard, $"StandardFormular", "Id" + formularTyp.ToString(), 0);

            // Es soll Standard verwendet werden
            if (formular.FormularId == 0)
                return;

            // Positive ids are stored under the Id key; any other id, such as -1 for shipped
            // files, stores the name instead.
            if (formular.FormularId > 0)
                TordaLia.Ini.SetIniValue(IniType.Standard, $"StandardFormular", "Id" + formularTyp.ToString(), formular.FormularId);
            else
                TordaLia.Ini.SetIniValue(IniType.Standard, $"StandardFormular", "Name" + formularTyp.ToString(), formular.Name);
        }

        /// <summary>
        /// Öffnet den Formular-Designer für das Formular; im Designer gespeicherte Änderungen gehen in das Layout des Formulars.
        /// </summary>
        /// <returns>true, wenn im Designer gespeichert wurde</returns>
        public static bool RunFormDesigner(Formular formular)
        {
            // Typ is cast back to the enum to choose the report base class, and any stored layout
            // is then loaded into it.
            var report = GetReportFromFormularTyp((FormularTyp)formular.Typ);
            if (formular.Layout != null && formular.Layout.Length > 0)
            {
                using (var stream = new MemoryStream(formular.Layout))
                {
                    report.LoadLayout(stream);
                }
            }

            using (var designer = new ReportDesignTool(report))
            {
                // Any dialog result other than OK returns false and leaves Layout untouched.
                if (designer.ShowDesignerDialog() != DialogResult.OK)
                    return false;
            }

            using (var stream = new MemoryStream())
            {
                // The edited report is serialized as XML and replaces Layout in memory only;
                // nothing is written to the database or to disk here.
                report.SaveLayoutToXml(stream);
                formular.Layout = stream.ToArray();
            }
            return true;
        }

        public static Formular GetStandardFormular(FormularTyp formularTyp)
        {
            // Id 0 marks the standard form, and no Layout is set, so RunFormDesigner opens it on
            // the bare report class for the type.
            return new Formular()
            {
                FormularId = 0,
                Name = "* Standard *",
                FromFile = false,
                Art = "Standard",
                Typ = (int)formularTyp
            };
        }
    }
}
