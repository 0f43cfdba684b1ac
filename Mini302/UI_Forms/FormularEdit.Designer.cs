namespace Pin.Mini302.UI_Forms
{
	partial class FormularEdit
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			bsFormulare = new System.Windows.Forms.BindingSource(components);
			gcForm = new DevExpress.XtraGrid.GridControl();
			gvForm = new DevExpress.XtraGrid.Views.Grid.GridView();
			colTypText = new DevExpress.XtraGrid.Columns.GridColumn();
			colArt = new DevExpress.XtraGrid.Columns.GridColumn();
			colName = new DevExpress.XtraGrid.Columns.GridColumn();
			colBeschreibung = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)_panel).BeginInit();
			_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bsFormulare).BeginInit();
			((System.ComponentModel.ISupportInitialize)gcForm).BeginInit();
			((System.ComponentModel.ISupportInitialize)gvForm).BeginInit();
			SuspendLayout();
			// 
			// _lbTitel
			// 
			_lbTitel.Size = new System.Drawing.Size(0, 13);
			_lbTitel.TabIndex = 3;
			// 
			// _panel
			// 
			_panel.Controls.Add(gcForm);
			_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			_panel.Size = new System.Drawing.Size(755, 435);
			_panel.TabIndex = 1;
			// 
			// bsFormulare
			// 
			bsFormulare.DataSource = typeof(Mini302.Datenbank.Daten.Formular);
			// 
			// gcForm
			// 
			gcForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			gcForm.DataSource = bsFormulare;
			gcForm.Location = new System.Drawing.Point(5, 34);
			gcForm.MainView = gvForm;
			gcForm.Name = "gcForm";
			gcForm.Size = new System.Drawing.Size(745, 396);
			gcForm.TabIndex = 0;
			gcForm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvForm });
			// 
			// gvForm
			// 
			gvForm.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colTypText, colArt, colName, colBeschreibung });
			gvForm.GridControl = gcForm;
			gvForm.Name = "gvForm";
			gvForm.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colTypText, DevExpress.Data.ColumnSortOrder.Ascending), new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colArt, DevExpress.Data.ColumnSortOrder.Ascending) });
			// 
			// colTypText
			// 
			colTypText.Caption = "Typ";
			colTypText.FieldName = "TypText";
			colTypText.Name = "colTypText";
			colTypText.OptionsColumn.AllowEdit = false;
			colTypText.OptionsColumn.ReadOnly = true;
			colTypText.Visible = true;
			colTypText.VisibleIndex = 0;
			colTypText.Width = 124;
			// 
			// colArt
			// 
			colArt.Caption = "Herkunft";
			colArt.FieldName = "Art";
			colArt.Name = "colArt";
			colArt.OptionsColumn.AllowEdit = false;
			colArt.OptionsColumn.ReadOnly = true;
			colArt.Visible = true;
			colArt.VisibleIndex = 1;
			colArt.Width = 102;
			// 
			// colName
			// 
			colName.FieldName = "Name";
			colName.Name = "colName";
			colName.Visible = true;
			colName.VisibleIndex = 2;
			colName.Width = 179;
			// 
			// colBeschreibung
			// 
			colBeschreibung.FieldName = "Beschreibung";
			colBeschreibung.Name = "colBeschreibung";
			colBeschreibung.Visible = true;
			colBeschreibung.VisibleIndex = 3;
			colBeschreibung.Width = 322;
			// 
			// FormularEdit
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_panel);
			Controls.Add(_lbTitel);
			Name = "FormularEdit";
			Size = new System.Drawing.Size(755, 435);
			Controls.SetChildIndex(_lbTitel, 0);
			Controls.SetChildIndex(_panel, 0);
			((System.ComponentModel.ISupportInitialize)_panel).EndInit();
			_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)bsFormulare).EndInit();
			((System.ComponentModel.ISupportInitialize)gcForm).EndInit();
			((System.ComponentModel.ISupportInitialize)gvForm).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.BindingSource bsFormulare;
		private DevExpress.XtraGrid.GridControl gcForm;
		private DevExpress.XtraGrid.Views.Grid.GridView gvForm;
		private DevExpress.XtraGrid.Columns.GridColumn colTypText;
		private DevExpress.XtraGrid.Columns.GridColumn colArt;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colBeschreibung;
	}
}
