using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using Pin.EKV;

namespace Pin.Mini302.Datenbank.Daten
{
    public class Ekv : RecordAudit
    {

        #region Felder, Properties

        /// <summary>
        /// Schlüsselfeld
        /// In der Datenbank: Identity, Primarykey
        /// </summary>
        public int EkvId { get; set; }

        /// <summary>
        /// Datenbankbeziehung (Fremdschlüssel) auf ein Rezept
        /// </summary>
        public int RezeptId { get; set; }
        /// <summary>
        /// Das Rezept-Objekt, auf das sich der EKV bezieht.
        /// </summary>
        public virtual Kopf Rezept { get; set; }


        /// <summary>
        /// Objekt-Beziehung auf die ekv-Positionen.
        /// </summary>
        public virtual List<EkvPosition> EkvPositionen { get; set; }


        /// <summary>
        /// DATUM, an dem der Vorgang erstmals in den EKV übertragen wurde.
        /// In der Datenbank: Date + Time
        /// </summary>
        public DateTime DatumErstellung { get; set; }

        /// <summary>
        /// In Versand.aspx wird dies auf true gesetzt, wenn @Versenden="true"
        /// im rezept gesetzt wurde. Danach wirde das flag wieder gelöscht.
        /// </summary>
        public bool Versenden { get; set; }


        /// <summary>
        /// Aus diesem Feld wird im Xml-Skript kein Element gemacht
        /// Es handelt sich um die einfach laufende Nummer, die
        /// ein eKV bei egeko bekommt:
        /// Beispiel: H0000453  = eKV Nr. 453
        /// </summary>
        public string EgekoNummer { get; set; }


        /// <summary>
        /// DATUM, an dem Egeko oder Pin.EKV die Datei versendet hat.
        /// das bedeutet nicht, dass der EKV auch bei der Kasse angekommen ist!
        /// </summary>
        public DateTime? DatumVersand { get; set; }


        /// <summary>
        /// Diese Felder kommen (bis auf SchreibenText) aus der Datei der Kasse.
        /// </summary>
        [MaxLength(4000)]
        public string BemerkungEntscheidung { get; set; }

        [MaxLength(250)]
        public string Bearbeiter { get; set; }

        public decimal GenehmigungsWertBrutto { get; set; }
        public decimal GenehmigungsWertNetto { get; set; }
        public decimal GenehmigungsWertMwstBetrag { get; set; }
        public decimal GenehmigungsWertGesamt { get; set; }

        public decimal KtAnteilZzWert { get; set; }
        public decimal KtAnteilEigenanteilWert { get; set; }
        public decimal KtSplitProzent { get; set; }

        [MaxLength(250)]
        public string KostenZusageKennzeichen { get; set; }
        public DateTime? KostenZusageDatum { get; set; }


        /// <summary>
        /// Welche Aktion wurde zuletzt ausgeführt
        /// (Status wurde evaluiert).
        /// </summary>
        public int LetzteAktion { get; set; }

        public int? GenehmigungsDokumentId { get; set; }

        public bool GenehmigungsSchreibenVorhanden
        {
            // A null id, or an id of zero or less, counts as no approval letter.
            get { return GenehmigungsDokumentId.GetValueOrDefault() > 0; }
        }



        /// <summary>
        /// 0=nix gelaufen
        /// 1=senden
        /// 2=abholen
        /// 3=stornieren
        /// 4=erneut senden
        /// </summary>
        public string LetzteAktionText
        {
            // Values that EgekeOpToString does not know are shown as "(keine Aktion)".
            get { return EgekeOpToString(LetzteAktion); }
        }

        /// <summary>
        /// Zeitpunkt, an dem LetzteAktionText aktualisiert wurde.
        /// </summary>
        public DateTime? DatumLetzteAktion { get; set; }


        /// <summary>
        /// | nächster Status. Das ist die nächste Aktion, die ansteht.
        /// | Möglich sind die in der Enumeration EKV.EgekoKvOps beschriebenen
        /// | Werte.
        /// | <example>
        /// | Neuer Vorgang a la nach der Visite nach Hause gehen:
        /// | Beispiel: NaechsteAktion=1
        /// | Auftrag (Teil) dem Kostenträger zugesendet:
        /// | Beispiel: NaechsteAktion=2 bzw. 3, abhängig davon, ob Genehmigung
        /// | oder Ablehnung durch Kostenträger.
        /// | Beispiel: NaechsteAktion=4
        /// | </example>
        /// </summary>
        public int NaechsteAktion { get; set; }

        public string NaechsteAktionAktionText
        {
            get { return EgekeOpToString(NaechsteAktion); }
        }


        /// <summary>
        /// Es ist ein Fehler aufgetreten.
        /// Die aktion abort-process-request muss ausgeführt werden,
        /// bevor wieder der Auftrag gesendet wird.
        /// In diesem Fall muss NaechsteAktion=1 gesetzt werden.
        /// </summary>
        public bool HatFehler { get; set; }


        /// <summary>
        /// Textbeschreibung des letzten Problems.
        /// </summary>
        [MaxLength(4000)]
        public string FehlerText { get; set; }
        #endregion

        public Ekv()
        {
            // A new eKV starts with an empty list, so positions can be added without a null check.
            EkvPositionen = new List<EkvPosition>();
        }


        #region Hilfsfunktionen / Methoden


        /// <summary>
        /// Ruft den aufbereiteten Statustext ab.
        /// </summary>
        public string StatusText
        {
            get { return GetStatusText(); }
        }



        /// <summary>
        /// == true  Es gibt einen Egeko-Auftrag, aber es ist noch nicht abgeschlossen.
        /// == false  anderenfalls, d.h. noch kein Auftrag, oder Auftrag abgeschlossen.
        /// </summary>
        public bool BeiEgekoInBearbeitung
        {
            get
            {
                // Without an EgekoNummer the eKV never counts as in progress, whatever
                // NaechsteAktion holds. The non-short-circuit & evaluates both operands; both are
                // plain reads, so the result equals &&.
                return NaechsteAktion != EgekoKvOps.KT_ABGESCHLOSSEN & // egeko und Kostenträger haben die Bearbeitung abgeschlossen
                       !string.IsNullOrEmpty(EgekoNummer);
            }
        }

        /// <summary>
        /// == true  Es gibt einen Egeko-Auftrag und seine Bearbeitung ist abgeschlossen.
        /// </summary>
        public bool BearbeitungBeiEgekoAbgeschlossen
        {
            get
            {
                // When EgekoNummer is set, exactly one of this property and BeiEgekoInBearbeitung
                // is true. Without a number, both are false.
                return NaechsteAktion == EgekoKvOps.KT_ABGESCHLOSSEN &
                       !string.IsNullOrEmpty(EgekoNummer);
            }
        }


        /// <summary>
        /// Nimmt eine EGEKO-Aktion entgegen
        /// und gibt den entsprechenden lesbaren Text zurück.
        /// </summary>
        private string EgekeOpToString(int aktion)
        {
            // Any value other than these four constants, including unknown numbers, yields "(keine
            // Aktion)".
            if (aktion == EgekoKvOps.SENDEN) return "versenden";
            if (aktion == EgekoKvOps.ERNEUT_SENDEN) return "erneut versenden";
            if (aktion == EgekoKvOps.ABHOLEN) return "abholen";
            if (aktion == EgekoKvOps.STORNO) return "stornieren";
            return "(keine Aktion)";
        }


        /// <summary>
        /// Egeko-Status als int
        /// </summary>
        public int EgekoStatus { get; set; }

        /// <summary>
        /// Gibt den Egeko-Status als lesbaren Text zurück.
        /// </summary>
        public string EgekoStatusText
        {
            get
            {
                // The order matters. An error outranks every status, and an open eKV whose next
                // action is SENDEN shows "vers.bereit" even if it already has a number.
                if(HatFehler) return "Fehler";
                if (EgekoStatus == (int)EgekoKvStatus.Offen && NaechsteAktion == EgekoKvOps.SENDEN) return "vers.bereit";
                if (EgekoStatus == (int)EgekoKvStatus.Offen && !string.IsNullOrWhiteSpace(EgekoNummer)) return "versandt";
                // A value that EgekoKvStatus does not define is printed as its number.
                return ((EgekoKvStatus) EgekoStatus).ToString();
            }
        }

        /// <summary>
        /// Wird vom Sud-Init-Report verwendet.
        /// </summary>
        private string GetStatusText()
        {
            // Every message line ends with a line break, including the last one.
            StringBuilder sb = new StringBuilder();

            // kein Status, der Vorgang existiert noch nicht bei Egeko
            if (String.IsNullOrEmpty(EgekoNummer))
            {
                // Without an EgekoNummer, a recorded LetzteAktion is reported as a rejection by
                // egeko. This check comes before HatFehler, so FehlerText is shown under the
                // rejection text.
                if (LetzteAktion > 0)
                {
                    sb.AppendLine(
                        "egeko hat die Bearbeitung des eKVs mit folgendem Hinweis abgelehnt:");
                    sb.AppendLine(FehlerText);
                    sb.AppendLine(
                        "Wenn Sie diesen Fehler korrigiert haben, klicken Sie auf \"Fehlerstatus zurücksetzen\".");
                    sb.AppendLine("Der eKV kann dann wieder verschickt werden.");
                }
                else
                {
                    if (HatFehler)
                    {
                        sb.AppendLine("Mini302 konnte den eKV nicht verschicken:");
                        sb.AppendLine(FehlerText);
                        sb.AppendLine(
                        "Wenn Sie diesen Fehler korrigiert haben, klicken Sie auf \"Fehlerstatus zurücksetzen\".");
                        sb.AppendLine("Der eKV kann dann verschickt werden.");
                    }
                    else
                    {
                        sb.AppendLine("Der eKV wurde noch nicht zu egeko übertragen.");
                        sb.AppendLine(
                           "Wählen Sie \"eKV senden/empfangen\" im Menü, um den eKV zu übertragen.");

                    }
                }
                // The early return means the lines below apply only once egeko has assigned a
                // number.
                return sb.ToString();
            }

            // This relies on the numeric order of the EgekoKvOps constants. A NaechsteAktion below
            // ABHOLEN adds no status line, so the result may be only the error text or empty.
            if (NaechsteAktion >= EgekoKvOps.ABHOLEN & NaechsteAktion < EgekoKvOps.KT_ABGESCHLOSSEN)
                sb.AppendLine("Der eKV wurde an egeko übertragen und wird von der Kasse bearbeitet.");

            if (NaechsteAktion == EgekoKvOps.KT_ABGESCHLOSSEN)
                sb.AppendLine("Die Bearbeitung des eKVs ist abgeschlossen.");

            // The error is appended after the status line, so both can appear together.
            if(HatFehler)
            {
                sb.AppendLine("Bei der Bearbeitung ist folgender Fehler aufgetreten:");
                sb.AppendLine(FehlerText);
            }
           
            return sb.ToString();

        }
        #endregion
    }
}
