/*
 * Hosts a VorlagenDokumentGridEdit that fills the panel and edits the template documents loaded
 * and saved under the key "VORLAGEPERSON" with id 1. The Speichern button saves through the grid
 * and then closes, and the extra "Neue Vorlage" item asks the grid to create a template. On every
 * toolbar click the grid's Dirty flag is copied to the panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Resources;
using Pin.Mini302.UI_Elements;
using Pin.Tools;
using Pin.Tools.Resources;

namespace Pin.Mini302.UI_Forms
{
  public class WordVorlagenEdit : PinPanelChildV2
  {
    private Mini302Context _con;
    private readonly VorlagenDokumentGridEdit _dokumentGridEdit;

    private IContainer components;

    public WordVorlagenEdit() : this(0)
    {

    }

    public WordVorlagenEdit(int menueId) : base(menueId)
    {
      CreateStandardButtons = false;
      this.ShowToolBar = true;
      this.ShowTitle = true;
      InitializeComponent();
      this.TitleText = "Word-Vorlagen bearbeiten";

      // Created after InitializeComponent so that Panel exists as its parent.
      _dokumentGridEdit = new VorlagenDokumentGridEdit();
      _dokumentGridEdit.Parent = this.Panel;
      _dokumentGridEdit.Dock = DockStyle.Fill;
      // Must use the same key and id as SaveDoks in Save, otherwise the documents would be saved
      // to a different set than the one loaded.
      _dokumentGridEdit.LoadDoks("VORLAGEPERSON",1);

      SetToolStripButtons();
    }



    private bool Save()
    {
      _dokumentGridEdit.SaveDoks("VORLAGEPERSON", 1);
  
      this.Dirty = false;
      return true;
    }


    private void SetToolStripButtons()
    {
      AddStandardToolbarButton(PinMaskeButtons.Abbrechen);
      AddStandardToolbarButton(PinMaskeButtons.Speichern);
      AddStandardToolbarButton(PinMaskeButtons.Neu);
      // This item has its own click handler, so it does not rely on name matching in
      // PanelToolStripClicked.
      this.PanelToolStrip.Items.Add("Neue Vorlage", PinStandardIcons.page_white_word, CreateVorlagendDok);
    }

    private void CreateVorlagendDok(object sender, EventArgs e)
    {
      _dokumentGridEdit.CreateVorlage();
    }

    protected override void PanelToolStripClicked(ToolStripItemClickedEventArgs e)
    {
      // Copied first so that Close and the base handler see the grid's pending changes.
      Dirty = _dokumentGridEdit.Dirty;
      if (e.ClickedItem.Name == PinMaskeButtons.Abbrechen.ToString())
      {
        Close();
        return;
      }
      if (e.ClickedItem.Name == PinMaskeButtons.Speichern.ToString())
      {
        // Save always returns true, so the panel closes after every save.
        if (Save())
          Close();
        return;
      }
      base.PanelToolStripClicked(e);
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
			((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
      this.SuspendLayout();
      // 
      // _lbTitel
      // 
      this._lbTitel.Size = new System.Drawing.Size(0, 13);
      this._lbTitel.TabIndex = 3;
      // 
      // _panel
      // 
      this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panel.Size = new System.Drawing.Size(654, 478);
      this._panel.TabIndex = 1;
      // 
      // WordVorlagenEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._panel);
      this.Controls.Add(this._lbTitel);
      this.Name = "WordVorlagenEdit";
      this.Size = new System.Drawing.Size(654, 478);
      this.Controls.SetChildIndex(this._lbTitel, 0);
      this.Controls.SetChildIndex(this._panel, 0);
			((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
