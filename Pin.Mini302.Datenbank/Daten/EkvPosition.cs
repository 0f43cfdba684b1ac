/*
 * Holds a position of an Ekv, linked by EkvId and a navigation property. It wraps a KvPosition
 * data object that the constructor creates, so it is not null on a new instance.
 */
using System.ComponentModel.DataAnnotations;
using Pin.EKV;

namespace Pin.Mini302.Datenbank.Daten
{
    public class EkvPosition : RecordAudit
    {

        #region Felder, Properties

        /// <summary>
        /// PrimaryKey Schlüsselfeld.
        /// In der Datenbank: Identity, Primarykey
        /// </summary>
        public int EkvPositionId { get; set; }

        /// <summary>
        /// Fremdschlüssel
        /// </summary>
        public virtual Ekv Ekv { get; set; }
        public int EkvId { get; set; }


        /// <summary>
        /// Das eigentliche Webservice-Position-Objekt.
        /// </summary>
        public KvPosition KvPositionsdaten { get; set; }

        
        public decimal GesamtBrutto
        {
            get
            {
                // Gross total is quantity times unit gross price, e.g. 3 × 12.50 = 37.50. If
                // KvPositionsdaten was set to null, it returns 0 instead of throwing.
                if (KvPositionsdaten!=null)
                    return KvPositionsdaten.Menge*KvPositionsdaten.EinzelPreisBrutto;
                return 0;
            }
        }

        
        #endregion

        public EkvPosition()
        {
            KvPositionsdaten = new KvPosition();
        }

    }
}
