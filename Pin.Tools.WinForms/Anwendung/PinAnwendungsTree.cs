using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Pin.Tools.Anwendung;
using Pin.Tools.Resources;


namespace Pin.Tools.Anwendung
{
	/// <summary>
	/// Zeigt die in den Anwendungstabellen enthaltenen zusammengehörigen Eintragungen hierarchisch im TreeView an.
	/// </summary>
	public class PinAnwendungsTree : TreeView, IPinWinCreate
    {
		/// <summary>
		/// Required designer
		/// </summary>
		private System.ComponentModel.IContainer components;

		private ImageList _treeImageList = new ImageList();

		/// <summary>
		/// Constructor designer support. Do not use directly.
		/// </summary>
        public PinAnwendungsTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
		}

		/// <summary>
		/// Constructor designer support. Do not use directly.
		/// </summary>
		/// <param name="container">Designer container, e. g. a Form, which holds this control.</param>
        public PinAnwendungsTree(System.ComponentModel.IContainer container)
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
        /// Ereignis bestimmt, welches Anwendungsprogramm vom Anwender ausgewählt wurde.
        /// </summary>
        public event MenueIdSelectHandler MenueIdSelected;

        /// <summary>
        /// Bestimmt, ob auch Anwendungen mit Rechteverweis angezeigt werden. Initial ist die Property auf true gesetzt.
        /// </summary>
        public bool ShowAnwMitRechteVerweis
        { get { return _showAnwMitRechteVerweis; }
          set { _showAnwMitRechteVerweis = value; }
        }
        private bool _showAnwMitRechteVerweis = true;

		/// <summary>
		/// baut die komplette Treeview-Struktur auf.
		/// </summary>
		/// <param name="nurMenuepunkteZeigen">Bool</param>
		public void Pop(bool nurMenuepunkteZeigen)
		{
            // Images are loaded only while no list is set, so a list assigned beforehand must also
            // provide indices 0 to 9.
            if (ImageList == null)
			{
				LoadTreeImages();
			}

            // 0 is taken as the parent ID of the top-level entries.
            List<PinAnwendung> anwListe = PinAnwendungen.GetChildNodes(0);
            // Each call adds another root node named after the product, and existing nodes stay.
            PopSub(anwListe, Nodes.Add(Application.ProductName), nurMenuepunkteZeigen);
		}

        /// <summary>
        /// Rekursive Methode, mit der die einzelnen Anwendungsteile als Verzeichnisbaum dargestellt werden (PinAnwendungs-Objekte).
        /// </summary>
        /// <param name="anwListe"></param>
        /// <param name="rootNode"></param>
        /// <param name="nurMenuepunkteZeigen"></param>
        private void PopSub(List<PinAnwendung> anwListe, TreeNode rootNode, bool nurMenuepunkteZeigen)
        {
            if (anwListe == null) { return; }

            foreach (PinAnwendung anw in anwListe)
            {
                // Entries with RechtMenueID above 0 appear only if ShowAnwMitRechteVerweis is
                // true. With nurMenuepunkteZeigen false, the second condition always passes. With
                // it true, the entry needs ImMenueZeigen or HatBerechtigung.
                if (((_showAnwMitRechteVerweis) || (anw.RechtMenueID <= 0)) &&
                   ((anw.ImMenueZeigen == nurMenuepunkteZeigen) ||
                   (anw.HatBerechtigung == nurMenuepunkteZeigen) || (!nurMenuepunkteZeigen)))
                {
                    // "&" marks a mnemonic in menu texts and would show literally in a tree node.
                    TreeNode tn = new TreeNode(anw.KurzText.Replace("&", ""), GetBaseImageIndex(anw), GetBaseImageIndex(anw));
                    // The MenueID text makes the node findable by key through Nodes.Find.
                    tn.Name = anw.MenueID.ToString();
                    tn.Tag = anw;
                    tn.ToolTipText = anw.LangText;
                    rootNode.Nodes.Add(tn);

                    // Recursion happens only for shown entries, so children of a hidden entry are
                    // never added.
                    PopSub(PinAnwendungen.GetChildNodes(anw.MenueID), tn, nurMenuepunkteZeigen);

                }
            }
        }

        /// <summary>
        /// Interne Auswertung, von der bestimmt wird, ob die ausgewählten Elemente auf Masken oder 
        /// Ordnern basieren.
        /// </summary>
        /// <param name="anw">PinAnwendungs-Objekt: Anwendungsteil, der im Baum dargestellt werden soll.</param>
        /// <returns>Nummer des Bildes im interne definierten ImageList-Array.</returns>
        public int GetBaseImageIndex(PinAnwendung anw)
        {
            // 5 and 0 must match the insertion order in LoadTreeImages.
            if (anw.MaskeErzeugen)
                return 5; // Maske

            // Ordner
            return 0;

        }
		/// <summary>
		/// Insertion order defines the indices: two groups of five, each base, delete, explore,
		/// add, edit.
		/// </summary>
		private void LoadTreeImages()
		{
			// Bild 0 ist der Ordner
			this._treeImageList.Images.Add(PinStandardIcons.folder);

			this._treeImageList.Images.Add(PinStandardIcons.folder_delete);

			this._treeImageList.Images.Add(PinStandardIcons.folder_explore);

			this._treeImageList.Images.Add(PinStandardIcons.folder_add);

			this._treeImageList.Images.Add(PinStandardIcons.folder_edit);

			// Bild 5 ist ein Formular
			this._treeImageList.Images.Add(PinStandardIcons.application_form);

			this._treeImageList.Images.Add(PinStandardIcons.application_form_delete);

			this._treeImageList.Images.Add(PinStandardIcons.application_form_magnify);

			this._treeImageList.Images.Add(PinStandardIcons.application_form_add);

			this._treeImageList.Images.Add(PinStandardIcons.application_form_edit);


			// Assigned only after filling, so Pop sees a non-null list on later calls.
			ImageList = this._treeImageList;
		}

        private void Raise_MenueIdSelected(TreeNode selNode)
        {

            // The root node carries no PinAnwendung and is ignored.
            if (selNode == null || !(selNode.Tag is PinAnwendung anw))
                return;

            // Folders only open in the tree and do not select an application.
            if (!anw.MaskeErzeugen)
                return;

            if (MenueIdSelected == null)
            {
                return;
            }

            MenueIdSelected(this, new PinMenueIdEventArgs(anw));
        }

        private void PinAnwendungsTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Raise_MenueIdSelected(e.Node);
        }

        private void PinAnwendungsTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts like a double-click on the selected node.
            if (e.KeyChar == '\r')
            {
                Raise_MenueIdSelected(this.SelectedNode);
                // The key keeps its normal processing.
                e.Handled = false;
            }
        }
        /// <summary>
        /// löst Bildindex auf und passt die beiden Indizes des übergebenen Nodes an.
        /// </summary>
        /// <param name="node">TreeNode</param>
        /// <param name="indexDelta">Int</param>
        public void RefreshNodePic(TreeNode node, int indexDelta)
        {
            // Nodes without a PinAnwendung, such as the root, keep their images.
            if (!(node.Tag is PinAnwendung anw))
                return;

            // Deltas 0 to 4 pick a variant within the group, e.g. form 5 + 2 = 7 (magnify).
            node.ImageIndex = GetBaseImageIndex(anw) + indexDelta;
            // Keeps the icon unchanged when the node is selected.
            node.SelectedImageIndex = node.ImageIndex;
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
            this.SuspendLayout();
            // 
            // PinAnwendungsTree
            // 
            this.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.PinAnwendungsTree_NodeMouseDoubleClick);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PinAnwendungsTree_KeyPress);
            this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

	}
}
