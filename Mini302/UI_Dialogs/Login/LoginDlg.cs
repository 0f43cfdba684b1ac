/*
 * Runs login and client (Mandant) selection and stores the chosen client, user id and admin flag
 * in GlobaleEinstellungen. The constructor first checks whether any active user exists, which
 * decides whether credentials are asked for at all. It then fills the client drop-down, optionally
 * preselected by an IK command-line parameter. Ok only calls Close; the check happens in the
 * Closing handler, which cancels the close on failed credentials so the user can retry. Abbrechen
 * ends the process with exit code 10.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pin.Mini302.Datenbank;
using Pin.Mini302.Datenbank.Daten;
using Pin.Mini302.Datenbank.Einstellungen;
using Pin.Mini302.Helper;
using Pin.Mini302.Worker;
using Pin.Tools;
using Pin.Tools.Security;

namespace Pin.Mini302.UI_Dialogs.Login
{
  /// <summary>
  /// Login-Dialog mit Mandantenauswahl.
  /// </summary>
  public partial class LoginDlg : XtraForm
  {
    private TopTitleBar _topTitelBar;

    /// <summary>
    /// True when at least one user without DlDat exists; only then are credentials required and
    /// checked on closing.
    /// </summary>
    private bool _useLogin;
    /// <summary>
    /// True when at least one client without DlDat exists.
    /// </summary>
    private bool _mandantenVorhanden;

    public LoginDlg()
    {
      InitializeComponent();
      Text = string.Format("{0} ({1})", Application.ProductName, Application.ProductVersion);

      // Titelbar
      _topTitelBar = new TopTitleBar {Parent = this, Text = "Login / Mandantenauswahl"};

      CheckUsers();
      Closing += OnClosing;
      Shown += OnShown;
      AcceptButton = pbOk;
      CancelButton = pbCancel;

      // In Designer kommt es sonst zu einem Fehler.
      if (!DesignMode)
      {
        PopMandantDropDown();
      }

      pbOk.Click += (sender, args) => Close();
      pbCancel.Click += (sender, args) => Environment.Exit(10);
    }

    private void OnShown(object sender, EventArgs eventArgs)
    {
      dfUser.Text = Environment.UserName;
      dfPass.Focus();

      // With no active users and no active clients there is nothing to enter, so the form closes
      // itself; Closing still runs and stores the drop-down's MandantId.
      if (!_useLogin && !_mandantenVorhanden)
      {
        TordaLia.Logger.Debug("Login: Logindialog aufgerufen, aber nicht angezeigt, weil keine aktiven Benutzer oder nur ein Mandant vorhanden.");
        Close();
      }
    }

    private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
    {
      if (_useLogin && !CheckUser())
      {
        cancelEventArgs.Cancel = true;
      }

      // Assigned even when the close is cancelled, so the value that counts is the one from the
      // close that succeeds.
      GlobaleEinstellungen.CurrentMandantId = cmbMandant.MandantId;
    }

    private bool CheckUser()
    {
      var upperUser = dfUser.Text.Trim().ToUpper();
      var pass = dfPass.Text.Trim();

      using (var context = new Mini302Context(false))
      {
        // The comparison ignores case, e.g. input " mueller " becomes "MUELLER" and matches the
        // login name "Mueller". Users with DlDat set are skipped.
        var user = context.Benutzer.FirstOrDefault(b => b.LoginName.ToUpper() == upperUser.ToUpper() && b.DlDat == null);
        if (user == null || !user.CheckKennwort(pass))
        {
          MessageBox.Show("Benutzername und Kennwort stimmen nicht überein.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          user = null;
        }

        if (user != null)
        {
          TordaLia.Ini.SetUserName(user.LoginName);
          GlobaleEinstellungen.CurrentUserId = user.BenutzerId;
          GlobaleEinstellungen.UserIsAdmin = user.IstAdmin;
          return true;
        }
      }

      return false;
    }

    private void PopMandantDropDown()
    {
      List<Mandant> mandanten;
      using (var context = new Mini302Context(false))
      {
        mandanten = context.Mandanten.Where(m => m.DlDat == null).ToList();
      }

      _mandantenVorhanden = mandanten.Any();

      // IK im Commandline-Switch berücksichtigen.
      var commandline = new CommandLineWorker();
      var ikValue = commandline.GetValueFromParameter("IK");

      var initialMandantId = 0;
      // There is no break, so if several active clients share the IK, the last one in the list
      // wins. A result of 0 means no match and falls back to the main client below.
      for (int i = 0; i < mandanten.Count; i++)
      {
        var mandant = mandanten[i];
        if (ikValue.Equals(mandant.EigeneIk.ToString()))
        {
          initialMandantId = mandant.MandantId;
        }
      }

      if (initialMandantId > 0)
      {
        cmbMandant.MandantId = initialMandantId;
      }
      else
      {
        cmbMandant.MandantId = MandantWorker.GetHauptMandant().MandantId;
      }

      // Warns only when an IK was passed but matched no active client; the fallback selection
      // above still applies.
      if (!string.IsNullOrEmpty(ikValue) & initialMandantId == 0)
      {
        var message = string.Format("Login: für die per Commandline-Switch übergebene IK {0} wurde kein aktiver Mandant gefunden.", ikValue);
        TordaLia.Logger.Debug(message);
        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      TordaLia.Logger.Info(string.Format("Login: Lizensierte Mandanten:{0}, aktive Mandanten: {1}.", GlobaleEinstellungen.MaxAnzahlMandanten, mandanten.Count));

      // Exceeding the licensed number only shows a notice; login continues.
      if (mandanten.Count > GlobaleEinstellungen.MaxAnzahlMandanten)
      {
        MessageBox.Show(string.Format("Mini302 ist für {0} Mandanten lizensiert, aber es sind {1} Mandanten angelegt.\n\n" +
                                      "Wenn Sie permanent eine größere als die lizensierte Anzahl von Mandanten einsetzen wollen,\nsollten Sie Ihre Lizenz entsprechend erweitern.",
                                      GlobaleEinstellungen.MaxAnzahlMandanten, mandanten.Count));
      }
    }

    private void CheckUsers()
    {
      using (var context = new Mini302Context(false))
      {
        _useLogin = context.Benutzer.Any(b => b.DlDat == null);
      }

      dfPass.Enabled = _useLogin;
      dfUser.Enabled = _useLogin;
      if (!_useLogin)
      {
        dfUser.Text = "(keine Benutzer angelegt)";
        TordaLia.Logger.Debug("Login: Keine aktiven Benutzer vorhanden.");
      }
    }
  }
}
