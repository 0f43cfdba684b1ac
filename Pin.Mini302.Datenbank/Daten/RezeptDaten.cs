/*
 * Holds the prescription data of a record and tells bound listeners about changes. Each of the
 * first six properties sends its setter through SetValue, which stores the new value and raises
 * PropertyChanged with the property name supplied by CallerMemberName. Setting a property to a
 * value equal to the current one changes nothing and raises no event. The MaxLength attributes
 * limit the three number strings to 250 characters for the data annotations that read them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Verordnungsdaten eines Rezepts (komplexer Typ, Spalten Rezept_* im Kopf).
    /// </summary>
    public class RezeptDaten : INotifyPropertyChanged
    {
        private int _ikKasse;
        private DateTime? _abrechnungsDatum;
        private string _belegNummer;
        private string _vertragsArztNummer;
        private string _betriebsStaetteNummer;
        private bool _zuzahlungsBefreit;

        public int IkKasse
        {
            get => _ikKasse;
            set => SetValue(ref _ikKasse, value);
        }

        /// <summary>
        /// Datum der Kassenabrechnung; null = noch nicht abgerechnet
        /// </summary>
        public DateTime? AbrechnungsDatum
        {
            get => _abrechnungsDatum;
            set => SetValue(ref _abrechnungsDatum, value);
        }

        [MaxLength(250)]
        public string BelegNummer
        {
            get => _belegNummer;
            set => SetValue(ref _belegNummer, value);
        }

        [MaxLength(250)]
        public string VertragsArztNummer
        {
            get => _vertragsArztNummer;
            set => SetValue(ref _vertragsArztNummer, value);
        }

        [MaxLength(250)]
        public string BetriebsStaetteNummer
        {
            get => _betriebsStaetteNummer;
            set => SetValue(ref _betriebsStaetteNummer, value);
        }

        public bool ZuzahlungsBefreit
        {
            get => _zuzahlungsBefreit;
            set => SetValue(ref _zuzahlungsBefreit, value);
        }

        // Angaben für den VDEK-Haarersatz-KV
        public bool VdekGrundKrankheit { get; set; }
        public bool VdekGrundUnfall { get; set; }
        public bool VdekGrundKrieg { get; set; }
        public bool VdekErstVersorgung { get; set; }
        public bool VdekFolgeVersorgung { get; set; }
        public bool VdekLanghaar { get; set; }
        /// <summary>
        /// The Vdek properties, from VdekGrundKrankheit on, are auto-properties, so assigning them
        /// raises no PropertyChanged. Only the six properties above go through SetValue.
        /// </summary>
        public int? VdekLetzteVersorgungMonat { get; set; }
        public int? VdekLetzteVersorgungJahr { get; set; }
        public bool VdekRezeptLiegtVor { get; set; }
        public bool VdekUnbrauchbar { get; set; }
        public int? VdekAlterMonate { get; set; }
        public int? VdekAlterJahre { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void SetValue<T>(ref T feld, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals(object, object) compares boxed DateTime? and bool values by value and strings
            // by content. Assigning the same date, flag or text again therefore leaves the field
            // as it is and fires no event.
            if (Equals(feld, value)) return;
            feld = value;
            // The null-conditional call skips raising the event when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
