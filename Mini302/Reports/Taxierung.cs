/*
 * Builds a pricing line from either a billing or a database position, storing item number, integer
 * quantity factor and gross amount, which Einzeltaxe renders as cents.
 */
using System;
using Pin.Pelnelix.Edifact.Abrechnung;
using Pin.Pelnelix.Edifact.Utilities;

namespace Pin.Mini302.Reports
{
	public class TaxierungPosition
	{
		public TaxierungPosition()
		{
		}

		public TaxierungPosition(AbrechnungPos rzPos)
		{
			// The unit price is the total divided by quantity, so a zero Menge throws
			// DivideByZeroException.
			Init(rzPos.HilfsmittelNummer, rzPos.Menge, rzPos.PreisBruttoGesamt / rzPos.Menge);
		}

		public TaxierungPosition(Datenbank.Daten.Position pos)
		{
			Init(pos.Artikeldaten.HilfsmittelNummer, pos.Menge, pos.EinzelPreisBrutto);
		}

		private void Init(string himiNummer, decimal menge, decimal bruttoOhneZz)
		{
			// Convert.ToInt32 rounds half to even, so a quantity of 2.5 gives Faktor 2.
			Faktor = Convert.ToInt32(Math.Round(menge, 2));
			if (PelnelixValidator.IstPznNummer(himiNummer))
			{
				HilfsmittelNummer = himiNummer;
				// PZN items keep unit price times factor; other items keep the unit price.
				EinzelBrutto = bruttoOhneZz * Faktor;
			}
			else
			{
				HilfsmittelNummer = PelnelixConverter.ConvertHimiNummer(himiNummer);
				EinzelBrutto = bruttoOhneZz;
			}
		}

		#region Properties
		public string HilfsmittelNummer { get; set; }
		public Int32 Faktor { get; set; }
		public Decimal EinzelBrutto { get; set; }
		public String Einzeltaxe
		{
			get
			{
				// For example, 1.50 gives 150, and 0.05 gives 5, padded to "005".
				var ret = Convert.ToInt32(Math.Round(EinzelBrutto, 2) * 100); 
				return $"{ret:D3}";
			}
		}

		#endregion
	}
}
