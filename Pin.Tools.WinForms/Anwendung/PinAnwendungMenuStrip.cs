using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Pin.Tools.Resources;

namespace Pin.Tools.Anwendung
{
	/// <summary>
	/// Zeigt aus den Anwendungstabellen durch klare Erkennungsmerkmale zusammengehörige Eintragungen als Hauptmenüeinträge und deren Unterebenen hierarchisch im Menu an.
	/// </summary>
	public class PinAnwendungMenuStrip : MenuStrip, IPinWinCreate
	{
		/// <summary>
		/// Required designer
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor designer support. Do not use directly.
		/// </summary>
		public PinAnwendungMenuStrip()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
		}

		/// <summary>
		/// Constructor designer support. Do not use directly.
		/// </summary>
		/// <param name="container">Designer container, e. g. a Form, which holds this control.</param>
		public PinAnwendungMenuStrip(System.ComponentModel.IContainer container)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);

			//
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Ereignis bestimmt, ob ein Menüeintrag ausgewählt wurde.
		/// </summary>
		public event MenueIdSelectHandler MenueIdSelected;

		/// <summary>
		/// Erzeugt das Menü.
		/// </summary>
		public void CreateMenu()
		{
			
			// Top-level entries are the children of parent 0. At this level, only menu entries
			// without a mask are shown, each as a drop-down group.
			foreach (PinAnwendung anw in PinAnwendungen.GetChildNodes(0))
			{
				if (!anw.MaskeErzeugen)
				{
					if (anw.ImMenueZeigen)
					{
						ToolStripMenuItem mnuMain = new ToolStripMenuItem(anw.KurzText);
						mnuMain.ToolTipText = anw.LangText;
						mnuMain.Name = anw.MenueKonstante;
						Items.Add(mnuMain);
						SubCreateMenu(PinAnwendungen.GetChildNodes(anw.MenueID), mnuMain);
					}
				}
			}
		}
		private void SubCreateMenu(List<PinAnwendung> anwListe, ToolStripMenuItem parentMenu)
		{
			foreach (PinAnwendung anw in anwListe)
			{
				if (anw.ImMenueZeigen)
				{
					ToolStripMenuItem mnu = new ToolStripMenuItem(anw.KurzText);
					if (!string.IsNullOrEmpty(anw.ShortCut))
					{
						// Shortcut text that KeysConverter cannot parse leaves the item without a
						// shortcut instead of stopping menu creation.
						KeysConverter kc = new KeysConverter();
						try
						{
							mnu.ShortcutKeys = (Keys)kc.ConvertFromString(anw.ShortCut);
							mnu.ShowShortcutKeys = true;
						}
						catch
						{
							// hat nicht geklappt, egal
						}
					}
					mnu.ToolTipText = anw.LangText;
					mnu.AutoToolTip = false;
					// Tag holds the MenueID, and MenueButtonClick unboxes it as int, so it must
					// stay an int.
					mnu.Tag = anw.MenueID;
					mnu.Name = anw.MenueKonstante;
					parentMenu.DropDownItems.Add(mnu);
					// Only mask entries with a positive id are checked. Below Read, they stay
					// visible but are disabled, with a marker icon and a tooltip suffix.
					if (anw.MenueID > 0 && anw.MaskeErzeugen)
					{
						if (TordaLia.AccessController.GetPermission(anw.MenueID) < Security.PermissionType.Read)
						{
							mnu.Enabled = false;
							mnu.Image = PinStandardIcons.slash_small;
							mnu.ToolTipText += TordaLiaStrings.menueKeineBerechtigung;
						}
					}

					// Groups recurse into their children. Only mask entries get a click handler,
					// so clicking a group never raises MenueIdSelected.
					if (!anw.MaskeErzeugen)
					{
						SubCreateMenu(PinAnwendungen.GetChildNodes(anw.MenueID), mnu);
					}
					else
					{
						mnu.Click += new System.EventHandler(this.MenueButtonClick);
					}

					// The separator is placed right after this item in the same drop-down.
					if (anw.TrennerDanach)
					{
						parentMenu.DropDownItems.Add(new ToolStripSeparator());
					}
				}
			}
		}

		void MenueButtonClick(object sender, System.EventArgs e)
		{
			// Looks the entry up again by id. The event is raised only for mask entries with a
			// positive id and at least one subscriber.
			int menueID = (int)((ToolStripMenuItem)sender).Tag;
			if (menueID > 0 && MenueIdSelected != null)
			{
                PinAnwendung anw = PinAnwendungen.FindByMenueId(menueID);
                if (anw != null && anw.MaskeErzeugen)
                {
                    MenueIdSelected(this, new PinMenueIdEventArgs(anw));
                }
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
					components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion Component Designer generated code


	}
}
