/*
 * Builds an edit dialog for a PinUser in code. A two-column table holds label and field rows: only
 * the name field for a group, and name, login, two password fields and an admin box for a user. OK
 * runs Uebernehmen, which checks the input and only then writes it into the passed PinUser. A
 * failed check shows a message and keeps the dialog open, and Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pin.Tools.Security.UI
{
  /// <summary>
  /// Bearbeitet einen Benutzer (Name, Anmeldename, Kennwort, Administrator) oder den Namen einer Gruppe.
  /// Die Werte werden erst mit OK in den Benutzer übernommen.
  /// </summary>
  public class PinBenutzerEditDlg : Form
  {
    private readonly PinUser _user;
    private readonly TableLayoutPanel _layout = new TableLayoutPanel();
    /// <summary>
    /// All fields exist for groups too, but a group's layout contains only _tbLoginName.
    /// </summary>
    private readonly TextBox _tbName = new TextBox();
    private readonly TextBox _tbLoginName = new TextBox();
    private readonly TextBox _tbKennwort = new TextBox();
    private readonly TextBox _tbKennwort2 = new TextBox();
    private readonly CheckBox _cbAdmin = new CheckBox();

    public PinBenutzerEditDlg(PinUser user)
    {
      this._user = user;
      this.Text = user.IstGruppe ? "Gruppe bearbeiten" : "Benutzer bearbeiten";
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.StartPosition = FormStartPosition.CenterParent;
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.ShowInTaskbar = false;
      this.ClientSize = new Size(360, user.IstGruppe ? 80 : 190);

      this._layout.Dock = DockStyle.Fill;
      this._layout.ColumnCount = 2;
      this._layout.Padding = new Padding(8);
      this._layout.Parent = this;

      if (user.IstGruppe)
      {
        // For a group, the login field holds the group name.
        this.AddZeile("Gruppenname", this._tbLoginName);
      }
      else
      {
        this.AddZeile("Name", this._tbName);
        this.AddZeile("Anmeldename", this._tbLoginName);
        this.AddZeile("Kennwort", this._tbKennwort);
        this.AddZeile("Kennwort wiederholen", this._tbKennwort2);
        this._cbAdmin.Text = "Administrator";
        this.AddZeile("", this._cbAdmin);
      }
      this._tbName.Text = user.Name;
      this._tbLoginName.Text = user.LoginName;
      // The password boxes start empty, so OK without typing a password keeps the existing one.
      this._tbKennwort.UseSystemPasswordChar = true;
      this._tbKennwort2.UseSystemPasswordChar = true;
      this._cbAdmin.Checked = user.IstAdmin;

      // OK has no DialogResult of its own; only PbOk_Click sets it, after the checks pass, which
      // closes the dialog.
      Button pbOk = new Button { Text = "OK" };
      Button pbAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
      pbOk.Click += (s, e) => this.PbOk_Click();
      // RightToLeft places Abbrechen, which is added first, at the right edge and OK to its left.
      FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
      buttons.Controls.AddRange(new Control[] { pbAbbrechen, pbOk });
      this._layout.Controls.Add(buttons);
      // Spanning both columns puts the buttons on their own row below the fields.
      this._layout.SetColumnSpan(buttons, 2);
      this.AcceptButton = pbOk;
      this.CancelButton = pbAbbrechen;
    }

    private void AddZeile(string beschriftung, Control control)
    {
      // With two columns, a label and its field fill one table row, so the order of calls gives
      // the order of rows.
      this._layout.Controls.Add(new Label { Text = beschriftung, AutoSize = true, Anchor = AnchorStyles.Left });
      control.Width = 200;
      this._layout.Controls.Add(control);
    }

    private void PbOk_Click()
    {
      string fehler = this.Uebernehmen();
      if (fehler != null)
      {
        MessageBox.Show(fehler, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Prüft die Eingaben und übernimmt sie in den Benutzer. Ein leeres Kennwort lässt das bisherige bestehen.
    /// </summary>
    /// <returns>null, oder die Meldung, warum die Eingaben nicht übernommen wurden</returns>
    private string Uebernehmen()
    {
      if (string.IsNullOrWhiteSpace(this._tbLoginName.Text))
        return this._user.IstGruppe ? "Bitte einen Gruppennamen angeben." : "Bitte einen Anmeldenamen angeben.";
      // The passwords are compared exactly and untrimmed; for a group, both boxes are empty and so
      // always match.
      if (this._tbKennwort.Text != this._tbKennwort2.Text)
        return "Die beiden Kennwörter stimmen nicht überein.";

      // Values are written only after both checks pass, so rejected input leaves the user
      // unchanged.
      this._user.LoginName = this._tbLoginName.Text.Trim();
      if (!this._user.IstGruppe)
      {
        this._user.Name = this._tbName.Text.Trim();
        this._user.IstAdmin = this._cbAdmin.Checked;
        // Any non-empty text is set untrimmed, including a password of spaces.
        if (this._tbKennwort.Text.Length > 0)
          this._user.SetKennwort(this._tbKennwort.Text);
      }
      return null;
    }
  }
}
