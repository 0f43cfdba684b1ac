/*
 * Lets the user edit users and groups in a tree and writes the result through an Entity Framework
 * context that the form owns. On load it loads the entries whose DlDat is null, hands the
 * context's tracked list to a PinBenutzerTreeView and then builds the toolbar. Tree edits change
 * that same list and its objects in memory. Save adds the new entries to the context, saves and
 * closes. The context is disposed when the form is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pin.Tools.Database.EF;
using Pin.Tools.Resources;

namespace Pin.Tools.Security.UI
{
  public class PinBenutzerEditForm : PinPanelChildV2
  {
    private IContainer components;
    private PinUserContext _con;
    private PinBenutzerTreeView _userTree;
    /// <summary>
    /// Same list instance as the tree's BenutzerUndGruppen, so top-level entries the tree adds are
    /// seen here at save time.
    /// </summary>
    private List<PinUser> _users = new List<PinUser>();

    public PinBenutzerEditForm()
      : this(0, string.Empty)
    { }

    public PinBenutzerEditForm(int menueId)
      : this(menueId, string.Empty)
    { }

    public PinBenutzerEditForm(
      int menueId,
      string contextName)
    {
      this.InitializeComponent();
      // An empty or null context name falls back to the parameterless context.
      this._con = string.IsNullOrEmpty(contextName)
        ? new PinUserContext()
        : new PinUserContext(contextName);
      this.TitleCaption = "Benutzer und Gruppen";
      this.ShowToolBar = true;
      this.ShowTitle = true;
      this.CreateStandardButtons = false;
      this._userTree = new PinBenutzerTreeView();
      this._userTree.Dock = DockStyle.Fill;
      // Docks the tree in the panel content area.
      this._userTree.Parent = this._panel;
      this.MenueId = menueId;
      this.Disposed +=
        new EventHandler(this.PinBenutzerEditForm_Disposed);
      this.Load += new EventHandler(this.PinBenutzerEditForm_Load);
    }

    private void SetToolStripButtons()
    {
      this.AddStandardToolbarButton(
        PinMaskeButtons.Cancel);
      this.AddStandardToolbarButton(
        PinMaskeButtons.Save);
      this.AddStandardToolbarButton(
        PinMaskeButtons.Trennstrich);
      ToolStripButton button =
        new ToolStripButton("Neuer Benutzer",
          PinStandardIcons.User,
          null,
          "UsrAdd");
      this.PanelToolStrip.Items.Add(button);
      button =
        new ToolStripButton("Neue Gruppe",
          PinStandardIcons.Group,
          null,
          "GrpAdd");
      this.PanelToolStrip.Items.Add(button);
      this.AddStandardToolbarButton(
        PinMaskeButtons.Trennstrich);
      this.AddStandardToolbarButton(
        PinMaskeButtons.Delete);
    }

    /// <summary>
    /// Dispatches on the item's Name: the custom "UsrAdd"/"GrpAdd" buttons and the standard
    /// buttons, whose names match the enum member names; anything else, such as Cancel, goes to the
    /// base class.
    /// </summary>
    protected override void PanelToolStripClicked(
      ToolStripItemClickedEventArgs e)
    {
      if (e.ClickedItem.Name == "UsrAdd")
        this._userTree.AddUser();
      else if (e.ClickedItem.Name == "GrpAdd")
        this._userTree.AddGroup(false);
      else if (
        e.ClickedItem.Name ==
        PinMaskeButtons.Delete.ToString())
        this._userTree.DeleteUserOrGroup();
      else if (
        e.ClickedItem.Name ==
        PinMaskeButtons.Save.ToString())
        this.SaveUsers();
      else
        base.PanelToolStripClicked(e);
    }

    private void SaveUsers()
    {
      // now save all users
      PinUser[] users =
        this._users.ToArray();
      // Only entries with BenutzerId 0, which have never been saved, are added to the context;
      // changes to loaded entries are already tracked.
      for (int index = 0; index < users.Length; ++index)
      {
        if (users[index].BenutzerId == 0)
        {
          int? parentId = users[index].ParentId;
          // A ParentId of 0 comes from a parent that was itself unsaved when linked; it is cleared
          // to null, so no key value of 0 is written.
          if (parentId.GetValueOrDefault() == 0 &
              parentId.HasValue)
            users[index].ParentId = new int?();
          this._con.Users.Add(users[index]);
        }
      }

      this._con.SaveChanges();
      // The form closes right after a successful save; if SaveChanges throws, it stays open.
      this.Close();
    }

    private void PinBenutzerEditForm_Load(object sender, EventArgs e)
    {
      // Load() only fills the context; Local then holds every tracked entity, including these.
      this._con.Users.Where<PinUser>(
        u => u.DlDat == null)
        .Load();
      this._users =
        this._con.Users.Local.ToList<PinUser>();
      this._userTree.BenutzerUndGruppen = this._users;
      // The toolbar is built only after the data is loaded.
      this.SetToolStripButtons();
    }

    private void PinBenutzerEditForm_Disposed(object sender, EventArgs e)
    {
      this._con.Dispose();
    }

    private void InitializeComponent()
    {
      ((System.ComponentModel.ISupportInitialize) (this._panel)).BeginInit();
      this.SuspendLayout();
      // 
      // _panel
      // 
      this._panel.Dock = System.Windows.Forms.DockStyle.Fill;

      this._panel.Location = new System.Drawing.Point(0, 25);

      this._panel.Size = new System.Drawing.Size(454, 300);

      this._panel.TabIndex = 1;
      // 
      // PinBenutzerEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

      this.Controls.Add(this._panel);
      this.Name = "PinBenutzerEditForm";
      this.Controls.SetChildIndex(this._panel, 0);
      ((System.ComponentModel.ISupportInitialize) (this._panel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
