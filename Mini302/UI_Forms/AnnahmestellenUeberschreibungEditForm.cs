/*
 * Edits one Annahmestellen override through the BaseMaske lifecycle. RecordLoad replaces the
 * entity with the stored one by id, while RecordInitialize stamps the new one with the current
 * mandant's own IK and adds it to the context. MaskeLoaded binds the entity and refreshes the four
 * name labels on every property change. MaskeBeforeSave runs the validator with the same mandant
 * IK and stops the save when it reports errors.
 */
using System.Collections.Generic;
using System.Data.Entity.Validation;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Validators;
using Pin.Mini302.Resources;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Forms
{
	/// <summary>
	/// Bearbeitung einer Annahmestellen-Überschreibung: für eine Kostenträger-IK werden beim aktuellen Mandanten andere
	/// Datenannahmestellen (mit/ohne Entschlüsselungsbefugnis) und ein anderer Empfänger der Papierrechnung verwendet.
	/// </summary>
	public partial class AnnahmestellenUeberschreibungEditForm : BaseMaske
	{
		/// <summary>
		/// A fresh entity exists from the start so that RecordInitialize has an object to fill.
		/// </summary>
		private AnnahmestellenUeberschreibung _au = new AnnahmestellenUeberschreibung();
		private readonly int _ikMandant;

		public AnnahmestellenUeberschreibungEditForm(int recordId, int menueId)
			: base(recordId, menueId)
		{
			InitializeComponent();
			base.MaskeTitel = "Annahmestelle";
			base.MaskeIcon = Icons.building_add;
			// The mandant IK is read once here and reused for new records and for validation.
			_ikMandant = MandantWorker.GetCurrentMandant().EigeneIk;
		}

		protected override void RecordLoad(int id)
		{
			_au = _con.AnnahmestellenUeberschreibungen.Find(id);
		}

		protected override void RecordInitialize()
		{
			_au.IkMandant = _ikMandant;
			_con.AnnahmestellenUeberschreibungen.Add(_au);
		}

		protected override void MaskeLoaded()
		{
			bsAu.DataSource = _au;
			// Any edit marks the mask dirty and re-reads the navigation properties, so the labels
			// follow the typed IK numbers.
			_au.PropertyChanged += (sender, args) =>
			{
				Dirty = true;
				ZeigeNamen();
			};
			// Fills the labels once before any change has happened.
			ZeigeNamen();
			base.MaskeLoaded();
		}

		private void ZeigeNamen()
		{
			// A null navigation property shows an empty label instead of a name.
			lbKostentraeger.Text = _au.Kostentraeger?.Bezeichnung ?? "";
			lbDaMit.Text = _au.DaMit?.Bezeichnung ?? "";
			lbDaOhne.Text = _au.DaOhne?.Bezeichnung ?? "";
			lbDaRechnung.Text = _au.DaRechnung?.Bezeichnung ?? "";
		}

		protected override bool MaskeBeforeSave()
		{
			DbEntityValidationResult res = AnnahmestellenUeberschreibungValidator.Validate(_con, _au, _ikMandant);
			if (!res.IsValid)
			{
				// The single result is wrapped in a list for ShowErrors; returning false stops the
				// save before the base check runs.
				ShowErrors(new List<DbEntityValidationResult> { res });
				return false;
			}
			return base.MaskeBeforeSave();
		}

		protected override RecordAudit GetAuditObject()
		{
			return _au;
		}

		protected override string RecordText()
		{
			if (RecordIsNew())
			{
				return "Neue Annahmestelle";
			}
			return $"für IK {_au.IkKostentraeger}";
		}

		protected override string MaskeDeleteText()
		{
			return $"Soll die Annahmestelle für die IK {_au.IkKostentraeger} gelöscht werden?";
		}
	}
}
