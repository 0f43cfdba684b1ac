/*
 * Stores four cost-bearer IK numbers, a client IK and a remark, and looks up the matching
 * Kostentraeger objects from them. Each IK setter stores a new value only when it differs from the
 * old one. It then raises OnPropertyChanged both for itself and for the derived Kostentraeger
 * property built from it. The four derived properties call GetFromIk on every read, so nothing is
 * cached between reads.
 */
using System.ComponentModel.DataAnnotations;
using Pin.Mini302.Datenbank.Worker;

namespace Pin.Mini302.Datenbank.Daten
{
    public class AnnahmestellenUeberschreibung : RecordAudit
    {
        public int AnnahmestellenUeberschreibungId { get; set; }

        private int _ikKostentraeger;

        /// <summary>
        /// Versicherter.Kostentraeger.IknumK = IkNummer
        /// </summary>
        public int IkKostentraeger
        {
            get => _ikKostentraeger;
            set
            {
                if (value == _ikKostentraeger) return;
                _ikKostentraeger = value;
                OnPropertyChanged(nameof(IkKostentraeger));
                // Kostentraeger is computed from IkKostentraeger, so it is announced as changed
                // too; without this, listeners would not learn that the looked-up object differs
                // now.
                OnPropertyChanged(nameof(Kostentraeger));
            }
        }

        private int _ikDaMit;

        /// <summary>
        /// Versicherter.DaIkm
        /// </summary>
        public int IkDaMit
        {
            get => _ikDaMit;
            set
            {
                if (value == _ikDaMit) return;
                _ikDaMit = value;
                OnPropertyChanged(nameof(IkDaMit));
                OnPropertyChanged(nameof(DaMit));
            }
        }

        private int _ikDaOhne;

        /// <summary>
        /// Versicherter.DaIka
        /// </summary>
        public int IkDaOhne
        {
            get => _ikDaOhne;
            set
            {
                if (value == _ikDaOhne) return;
                _ikDaOhne = value;
                OnPropertyChanged(nameof(IkDaOhne));
                OnPropertyChanged(nameof(DaOhne));
            }
        }

        private int _ikDaRechnung;

        /// <summary>
        /// Versicherter.DaIkr
        /// </summary>
        public int IkDaRechnung
        {
            get => _ikDaRechnung;
            set
            {
                if (value == _ikDaRechnung) return;
                _ikDaRechnung = value;
                OnPropertyChanged(nameof(IkDaRechnung));
                OnPropertyChanged(nameof(DaRechnung));
            }
        }

        public int IkMandant { get; set; }

        [MaxLength]
        public string Bemerkung { get; set; }

        public Kostentraeger Kostentraeger => GetFromIk(IkKostentraeger);

        public Kostentraeger DaMit => GetFromIk(IkDaMit);

        public Kostentraeger DaOhne => GetFromIk(IkDaOhne);

        public Kostentraeger DaRechnung => GetFromIk(IkDaRechnung);

        private Kostentraeger GetFromIk(int ik)
        {
            // A zero or negative IK counts as unset and yields null without a lookup, e.g. IkDaMit
            // = 0 gives DaMit null. A positive IK triggers KostentraegerWorker.LoadFromIk on each
            // read.
            return ik > 0 ? KostentraegerWorker.LoadFromIk(ik) : null;
        }
    }
}
