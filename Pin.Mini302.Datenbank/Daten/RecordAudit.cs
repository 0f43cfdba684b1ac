using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Pin.Mini302.Datenbank.Daten
{
    /// <summary>
    /// Basisklasse aller Datensätze mit Audit-Spalten (angelegt, geändert, gelöscht).
    /// Gelöschte Datensätze bleiben erhalten und bekommen DlDat/DlUser gesetzt (siehe Mini302Context.SaveChanges).
    /// </summary>
    public abstract class RecordAudit : INotifyPropertyChanged
    {
        public DateTime? AnDat { get; set; }
        public DateTime? ChDat { get; set; }
        public DateTime? DlDat { get; set; }
        public int? AnUser { get; set; }
        public int? ChUser { get; set; }
        public int? DlUser { get; set; }

        /// <summary>
        /// Datensatz wurde vom Programm und nicht vom Benutzer angelegt.
        /// </summary>
        public bool Automatisch { get; set; }

        /// <summary>
        /// Nummer des Datensatzes aus der Vorgängerversion (Mini302 V2)
        /// </summary>
        public int? AlteIntNo { get; set; }

        /// <summary>
        /// Zum Löschen vorgemerkt; wird beim Speichern in DlDat/DlUser umgesetzt.
        /// </summary>
        [NotMapped]
        public bool MarkDeleted { get; set; }

        /// <summary>
        /// Only DlDat counts. A record that is only MarkDeleted is not yet IsDeleted.
        /// </summary>
        public bool IsDeleted => DlDat != null;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unchanged values raise no event, so handlers such as the Position recalculation do not
        /// run for no-op sets. CallerMemberName supplies the property name.
        /// </summary>
        protected void SetValue<T>(ref T feld, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(feld, value)) return;
            feld = value;
            OnPropertyChanged(propertyName);
        }
    }
}
