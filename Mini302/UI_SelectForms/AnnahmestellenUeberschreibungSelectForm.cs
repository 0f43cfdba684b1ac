/*
 * Lists the current mandant's non-deleted Annahmestellen overrides in a read-only grid and lets
 * the user open or delete them. Pop loads the rows into bsAu through a lazily created context
 * without change tracking. OpenCurrentRecord passes the selected row's id to an edit window and
 * reloads the list in dialog mode. DeleteSelectedRecord asks for confirmation and removes the row
 * through its own short-lived context.
 */
using DevExpress.XtraGrid.Views.Grid;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Menue;
using Pin.Mini302.Worker;
using System.Linq;
using System.Windows.Forms;

namespace Pin.Mini302.UI_SelectForms
{
	/// <summary>
	/// SelektionsMaske für →AnnahmestellenUeberschreibung.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritanceMaintainability" )]
	public partial class AnnahmestellenUeberschreibungSelectForm : BaseSelectForm
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public AnnahmestellenUeberschreibungSelectForm()
		{
			InitializeComponent();
		}

		#region Methoden

		/// <summary>
		/// Bindet die Kontrolle an den Entitätssatz.
		/// </summary>
		public override void Pop()
		{
			// The context is created once and reused on later calls; automatic change detection is
			// off because it is only used for reading.
			if ( _con == null )
			{
				_con = new Mini302Context( false );
				_con.Configuration.AutoDetectChangesEnabled = false;
			}

			// Remember the first visible row so that the reload keeps the scroll position, as long
			// as that row still exists afterwards.
			var curRowHandle = gvAu.TopRowIndex;

			var ikMandant = MandantWorker.GetCurrentMandant().EigeneIk;
			// Only rows with no DlDat and an IkMandant equal to the current mandant's own IK are
			// shown; AsNoTracking leaves them detached from _con.
			bsAu.DataSource = _con.AnnahmestellenUeberschreibungen.AsNoTracking()
								.Where( a => a.DlDat == null && a.IkMandant == ikMandant ).ToList();

			if ( gvAu.IsValidRowHandle( curRowHandle ) )
				gvAu.TopRowIndex = curRowHandle;
		}

		/// <summary>
		/// Gibt den in der Kontrolle enthaltenen <see cref="GridView"/> zurück.
		/// </summary>
		/// <returns><see cref="GridView"/>.</returns>
		public override GridView GetGridView()
		{
			return gvAu;
		}

		/// <summary>
		/// Öffnet einen Datensatz.
		/// </summary>
		protected override void OpenCurrentRecord()
		{
			if ( !(bsAu.Current is AnnahmestellenUeberschreibung pu) )
				return;

			WindowCreator.CreateWindow( (int)M302Menue.Annahmestellen_ueberschreiben_Edit, pu.AnnahmestellenUeberschreibungId, this );

			// In dialog mode the list is reloaded after the edit window call so that changes
			// become visible.
			if ( GlobaleEinstellungen.DialogModus )
				Pop();
		}

		/// <summary>
		/// Löscht den ausgewählten Datensatz.
		/// </summary>
		/// <returns>Wahr, wenn Datensatz gelöscht wurde.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters" )]
		public bool DeleteSelectedRecord()
		{
			if ( !(bsAu.Current is AnnahmestellenUeberschreibung currentPuebersch) )
				return false;

			var mr = MessageBox.Show( $"Soll die Annahmestelle für IK {currentPuebersch.IkKostentraeger}, {currentPuebersch.Kostentraeger.Bezeichnung} gelöscht werden?\n\nEs gelten dann wieder die in den Kostenträgerdateien hinterlegten Annahmestellen.",
									  Application.ProductName, MessageBoxButtons.YesNo,
									  MessageBoxIcon.Question );

			if ( mr != DialogResult.Yes ) return false;

			// The bound row is detached, so it is looked up again by id in a separate context
			// before removal; if it no longer exists, nothing is deleted and false is returned.
			using ( var context = new Mini302Context( false ) )
			{
				var pueb = context.AnnahmestellenUeberschreibungen.Find( currentPuebersch.AnnahmestellenUeberschreibungId );

				if ( pueb != null )
				{
					context.AnnahmestellenUeberschreibungen.Remove( pueb );
					context.SaveChanges();
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
