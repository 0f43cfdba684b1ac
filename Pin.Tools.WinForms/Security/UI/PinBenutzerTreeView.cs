/*
 * Shows a flat list of PinUser entries as a tree of groups and users and lets the user rearrange
 * and edit them in memory. The tree is built from entries without Parent, going down through
 * Children and skipping deleted entries; every change rebuilds it through PopulateTree. Edits work
 * directly on the PinUser objects (Parent, Children, ParentId, MarkDeleted) and on the list passed
 * in through BenutzerUndGruppen, so the caller that holds the list does the saving. Actions read
 * SelectedNode, which a right-click sets before a context menu opens. ReadOnly stops dragging,
 * editing and deleting and keeps context menus off newly built nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pin.Tools.Database.EF;
using Pin.Tools.Resources;

namespace Pin.Tools.Security.UI
{
  public class PinBenutzerTreeView :
    TreeView
  {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Checked when nodes are built, so context menus follow a change only after the next
    /// PopulateTree.
    /// </summary>
    public bool ReadOnly { get; set; }
    /// <summary>
    /// Held by reference; AddUser and AddGroup add to the caller's list.
    /// </summary>
    private List<PinUser> _benutzer = new List<PinUser>();
    /// <summary>
    /// Context menus for user nodes and group nodes; each item's Name selects the action in
    /// ContextMenu_Click.
    /// </summary>
    private ContextMenuStrip _menuUser = new ContextMenuStrip();
    private ContextMenuStrip _menuGroup = new ContextMenuStrip();

    public PinBenutzerTreeView()
    {
      InitializeComponent();
      this.NodeMouseDoubleClick +=
        new TreeNodeMouseClickEventHandler(this.UserTree_NodeMouseDoubleClick);
      this.NodeMouseClick +=
        new TreeNodeMouseClickEventHandler(this.UserTree_NodeMouseClick);
      this.ItemDrag +=
        new ItemDragEventHandler(this.PinBenutzerTreeView_ItemDrag);
      this.DragEnter +=
        new DragEventHandler(this.PinBenutzerTreeView_DragEnter);
      this.DragDrop +=
        new DragEventHandler(this.PinBenutzerTreeView_DragDrop);
      this.AllowDrop = true;
      // Image order sets the indexes PopulateNode uses: 0 group, 1 user, 2 admin.
      ImageList = new ImageList();
      ImageList.Images.AddRange(
        new Image[]
      {
        PinStandardIcons.Group,
        PinStandardIcons.User,
        PinStandardIcons.UserAdmin
      });

      CreateMenues();
    }

    private void PinBenutzerTreeView_DragEnter(
      object sender,
      DragEventArgs e)
    {
      // Any drag over the tree is shown as a move; DragDrop checks what is being dropped.
      e.Effect = DragDropEffects.Move;
    }

    private void PinBenutzerTreeView_ItemDrag(
      object sender,
      ItemDragEventArgs e)
    {
      if (e.Item == null ||
          this.ReadOnly)
        return;
      // The TreeNode itself is the drag data, which DragDrop reads back by its type name.
      this.DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void PinBenutzerTreeView_DragDrop(
      object sender,
      DragEventArgs e)
    {
      // Check that there is a TreeNode being dragged.
      if (!e.Data.GetDataPresent(
            "System.Windows.Forms.TreeNode"))
        return;
      // The mouse locations are relative to the screen, so they
      // must be converted to client coordinates.
      Point point =
        this.PointToClient(new Point(e.X, e.Y));
      // Get the node at the current mouse pointer location.
      PinUser target = null;
      PinUser dragged = null;
      try
      {
        // GetNodeAt returns null over empty space; the exception that follows is swallowed and
        // target stays null.
        target =
          this.GetNodeAt(point)
            .Tag as PinUser;
      }
      catch
      {
      }

      if (target == null)
        return;
      // Entries can only be dropped onto a group.
      if (!target.IstGruppe)
        return;

      try
      {
        dragged =
          ((TreeNode) e.Data.GetData("System.Windows.Forms.TreeNode")).Tag as PinUser;
      }
      catch
      {
      }

      if (dragged == null || dragged == target)
        return;
      // Walks up from the target; if the dragged entry is one of its ancestors, moving it there
      // would create a cycle. Example: A contains B, dragging A onto B finds B.Parent == A and
      // stops.
      for (PinUser p = target.Parent; p != null; p = p.Parent)
        if (p == dragged)
          return;

      // A top-level entry has no parent to detach from; once its Parent is set it no longer counts
      // as a root in PopulateTree.
      if (dragged.Parent != null)
        dragged.Parent.Children.Remove(dragged);
      target.Children.Add(dragged);
      dragged.Parent = target;
      // Takes the target's BenutzerId, which is 0 while the target is unsaved.
      dragged.ParentId = target.BenutzerId;
      this.PopulateTree();
    }

    private void UserTree_NodeMouseClick(
      object sender,
      TreeNodeMouseClickEventArgs e)
    {
      if (e.Button !=
          System.Windows.Forms.MouseButtons.Right) return;
      // A right-click selects the node under the pointer, so the context menu's action uses that
      // node.
      this.SelectedNode = this.GetNodeAt(e.X, e.Y);
    }

    private void UserTree_NodeMouseDoubleClick(
      object sender,
      TreeNodeMouseClickEventArgs e)
    {
      if (e.Node == null | this.ReadOnly)
        return;
      this.SelectedNode = e.Node;
      // A double-click opens the normal edit dialog, not the password reset.
      this.EditUserOrGroup(false);
    }

    private void CreateMenues()
    {
      // "UsrAdd" and "GrpAdd" match the toolbar names in the edit form, which calls the same
      // public methods.
      this._menuUser.Items.AddRange(
        new ToolStripItem[5]
      {
        new ToolStripMenuItem("Benutzer hinzufügen",
                              PinStandardIcons.User,
                              new EventHandler(this.ContextMenu_Click),
                              "UsrAdd"),
        new ToolStripMenuItem("Benutzer bearbeiten",
                              PinStandardIcons.open_edit,
                              new EventHandler(this.ContextMenu_Click),
                              "UsrEdt"),
        new ToolStripMenuItem("Kennwort zurücksetzen",
                              PinStandardIcons.arrow_refresh,
                              new EventHandler(this.ContextMenu_Click),
                              "UsrPass"),
        new ToolStripSeparator(),
        new ToolStripMenuItem("Benutzer löschen",
                              PinStandardIcons.cross,
                              new EventHandler(this.ContextMenu_Click),
                              "UsrDel")
      });
      this._menuGroup.Items.AddRange(
        new ToolStripItem[6]
      {
        new ToolStripMenuItem("Benutzer zur Gruppe hinzufügen",
                              PinStandardIcons.User,
                              new EventHandler(this.ContextMenu_Click),
                              "UsrAdd"),
        new ToolStripMenuItem("Gruppe hinzufügen (selbe Ebene)",
                              PinStandardIcons.Group,
                              new EventHandler(this.ContextMenu_Click),
                              "GrpAdd"),
        new ToolStripMenuItem("Gruppe hinzufügen (Ebene darunter)",
                              PinStandardIcons.Group,
                              new EventHandler(this.ContextMenu_Click),
                              "GrpAddBelow"),
        new ToolStripMenuItem("Gruppe bearbeiten",
                              PinStandardIcons.open_edit,
                              new EventHandler(this.ContextMenu_Click),
                              "GrpEdt"),
        new ToolStripSeparator(),
        new ToolStripMenuItem("Gruppe löschen",
                              PinStandardIcons.cross,
                              new EventHandler(this.ContextMenu_Click),
                              "GrpDel")
      });
    }

    public List<PinUser> BenutzerUndGruppen
    {
      get { return _benutzer; }
      set
      {
        _benutzer = value;
        PopulateTree();
      }
    }

    /// <summary>
    /// Throws away all nodes and rebuilds from the list, so node objects don't live through any
    /// change; roots are the entries with no Parent that are not deleted.
    /// </summary>
    protected void PopulateTree()
    {
      Nodes.Clear();

      this.AddNodes(
        null,
        this._benutzer.Where<PinUser>(
          (b => b.Parent == null & !b.IsDeleted()))
          .ToList<PinUser>());
      this.ExpandAll();
    }

    /// <summary>
    /// Depth-first: each child's node is created and filled before its own children are added.
    /// </summary>
    private void AddNodes(TreeNode parentNode, List<PinUser> children)
    {
      foreach (PinUser child in children)
      {
        TreeNode node;
        if (parentNode != null)
          node = parentNode.Nodes.Add(child.Name);
        else
          node = Nodes.Add(child.Name);
        PopulateNode(node, child);
        if (child.Children.Count <= 0)
          continue;
        // The check skips the recursion when every child is deleted.
        if (
          child.Children.Where<PinUser>(
            (c => !c.IsDeleted()))
            .Count<PinUser>() <= 0)
          continue;
        AddNodes(
          node,
          child.Children.Where<PinUser>(
            (c =>
          !c.IsDeleted())).ToList<PinUser>());
      }
    }

    private void PopulateNode(
      TreeNode node,
      PinUser user)
    {
      // Admin wins over the group/user image.
      node.ImageIndex = user.IstGruppe ? 0 : 1;
      if (user.IstAdmin)
        node.ImageIndex = 2;
      node.SelectedImageIndex =
        node.ImageIndex;
      if (!ReadOnly)
        node.ContextMenuStrip = user.IstGruppe ? _menuGroup : _menuUser;
      node.Tag = user;
      // Groups show only their LoginName; users show "Name (LoginName)", e.g. Name "N" and
      // LoginName "L" give "N (L)".
      if (user.IstGruppe)
        node.Text = user.LoginName;
      else
        node.Text =
          string.Format("{0} ({1})",
            user.Name,
            user.LoginName);
    }

    private void ContextMenu_Click(object sender, EventArgs e)
    {
      // Menu item names map to actions; user and group items for edit and delete share the same
      // handler.
      switch ((sender as ToolStripMenuItem).Name)
      {
        case "UsrAdd":
          AddUser();
          break;
        case "GrpAdd":
          AddGroup(false);
          break;
        case "GrpAddBelow":
          AddGroup(true);
          break;
        case "UsrEdt":
          EditUserOrGroup(false);
          break;
        case "UsrPass":
          EditUserOrGroup(true);
          break;
        case "GrpEdt":
          EditUserOrGroup(false);
          break;
        case "UsrDel":
          DeleteUserOrGroup();
          break;
        case "GrpDel":
          DeleteUserOrGroup();
          break;
      }
    }

    public void DeleteUserOrGroup()
    {
      if (this.SelectedNode == null || this.ReadOnly)
        return;
      PinUser selectedUserOrGroup = this.SelectedNode.Tag as PinUser;
      if (selectedUserOrGroup == null)
        return;
      // A group can be deleted only when every child has MarkDeleted set.
      if (
        selectedUserOrGroup.Children.Where<PinUser>(
          (c => !c.MarkDeleted)).Count<PinUser>() >
          0)
      {
        MessageBox.Show(
          "Die Gruppe kann nicht gelöscht werden, weil noch untergeordnete Elemente vorhanden sind",
          Application.ProductName, MessageBoxButtons.OK,
          MessageBoxIcon.Hand);
      }
      else if (
        MessageBox.Show(
          string.Format("Soll {0} \"{1}\" wirklich gelöscht werden?",
            selectedUserOrGroup.IstGruppe ? "die Gruppe" : "der Benutzer",
            selectedUserOrGroup.IstGruppe ? selectedUserOrGroup.LoginName : selectedUserOrGroup.Name),
          Application.ProductName,
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Question) != DialogResult.No)
      {
        // The entry is only flagged, not removed from any list; the caller saves the flag.
        selectedUserOrGroup.MarkDeleted = true;
        PopulateTree();
      }
    }

    private void EditUserOrGroup(bool resetPasswordOnly)
    {
      if (this.SelectedNode == null || this.ReadOnly)
        return;
      PinUser selectedUserOrGroup = this.SelectedNode.Tag as PinUser;
      if (selectedUserOrGroup == null)
        return;

      using (PinBenutzerEditDlg userEditDlg =
        new PinBenutzerEditDlg(selectedUserOrGroup))
      {
        // The tree is rebuilt only on OK, to show what the dialog changed in the entry.
        if (userEditDlg.ShowDialog() == DialogResult.OK)
          this.PopulateTree();
      }
    }

    public void AddUser()
    {
      PinUser selectedUserOrGroup = null;
      if (this.SelectedNode != null)
      {
        selectedUserOrGroup = this.SelectedNode.Tag as PinUser;
        // A selected node whose Tag isn't a PinUser cancels the action.
        if (selectedUserOrGroup == null)
          return;
      }

      PinUser user = new PinUser();

      using (PinBenutzerEditDlg userEditDlg =
        new PinBenutzerEditDlg(user))
      {
        // On cancel the new entry is dropped and nothing is added.
        if (userEditDlg.ShowDialog() != DialogResult.OK)
          return;
      }

      // No selection adds at top level; a selected group gets the user as a child; a selected user
      // in a group gets a sibling in that group; a top-level user gets a top-level sibling.
      if (selectedUserOrGroup == null)
        this._benutzer.Add(user);
      else if (selectedUserOrGroup.IstGruppe)
        selectedUserOrGroup.Children.Add(user);
      else if (selectedUserOrGroup.Parent != null)
        selectedUserOrGroup.Parent.Children.Add(user);
      else
        this._benutzer.Add(user);
      this.PopulateTree();
    }

    public void AddGroup(bool asSubGroup)
    {
      PinUser selectedUserOrGroup = null;
      if (this.SelectedNode != null)
      {
        selectedUserOrGroup = this.SelectedNode.Tag as PinUser;
        if (selectedUserOrGroup == null)
          return;
      }

      PinUser pinBenutzergruppe =
        new PinUser();
      pinBenutzergruppe.IstGruppe = true;

      using (PinBenutzerEditDlg userEditDlg =
        new PinBenutzerEditDlg(pinBenutzergruppe))
      {
        if (userEditDlg.ShowDialog() != DialogResult.OK)
          return;
      }

      if (selectedUserOrGroup == null)
        this._benutzer.Add(pinBenutzergruppe);
      else
      {
        // A user inside a group always gets a sibling group in that group, whatever asSubGroup is;
        // a selected group gets a child when asSubGroup is true, otherwise a sibling (top level if
        // it has no parent).
        if (!selectedUserOrGroup.IstGruppe & selectedUserOrGroup.Parent != null)
          pinBenutzergruppe.Parent = selectedUserOrGroup.Parent;
        else if (asSubGroup)
          pinBenutzergruppe.Parent = selectedUserOrGroup;
        else if (selectedUserOrGroup.Parent != null)
          pinBenutzergruppe.Parent = selectedUserOrGroup.Parent;
        if (pinBenutzergruppe.Parent != null)
        {
          pinBenutzergruppe.Parent.Children.Add(pinBenutzergruppe);
          // ParentId is 0 when the parent is still unsaved.
          pinBenutzergruppe.ParentId = pinBenutzergruppe.Parent.BenutzerId;
        }
        // Added to the flat list even when nested; with Parent set it appears only under its
        // parent, not as a root.
        this._benutzer.Add(pinBenutzergruppe);
      }

      this.PopulateTree();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
  }
}
