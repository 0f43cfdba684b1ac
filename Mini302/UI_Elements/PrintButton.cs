using System;
using System.Windows.Forms;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Resources;
using Pin.Mini302.Worker;

namespace Pin.Mini302.UI_Elements
{
	/// <summary>
	/// Druck-Schaltfläche der Toolleisten: das Menü enthält die Formulare des Druckvorgangs (PrintWorker.GetPrintMenuItems).
	/// Ein gewähltes Formular wird über PrintClick gemeldet, außer es wurde eine eigene Druckfunktion übergeben.
	/// </summary>
	public class PrintButton : ToolStripDropDownButton
	{
		public event EventHandler<PrintButtonEventArgs> PrintClick;

		public PrintButton() : base("Drucken", Icons.printer_go)
		{
			Name = "PRINT";
			ToolTipText = "Formular drucken";
		}

		/// <summary>
		/// Uses FormularClick as the handler, so a chosen form is reported through PrintClick.
		/// </summary>
		public void SetPrintFunctions(PrintWorker.DruckVorgang vorgang)
		{
			SetPrintFunctions(vorgang, FormularClick);
		}

		public void SetPrintFunctions(PrintWorker.DruckVorgang vorgang, EventHandler onClick)
		{
			// Clearing first keeps repeated calls from stacking the menu items of earlier
			// operations.
			DropDownItems.Clear();
			DropDownItems.AddRange(PrintWorker.GetPrintMenuItems(vorgang, onClick));
		}

		private void FormularClick(object sender, EventArgs e)
		{
			// Items whose Tag is not a Formular are ignored and raise no event.
			if ((sender as ToolStripItem)?.Tag is Formular formular)
			{
				PrintClick?.Invoke(this, new PrintButtonEventArgs(formular));
			}
		}
	}
}
