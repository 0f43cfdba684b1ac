/*
 * Shows a panel, supplied through a delegate, in a modal DialogForm that is disposed when it
 * closes. With an owner, the dialog is modal to that window. If the owner is a PinPanelChildV2,
 * its OnActivatePanel runs after the dialog closes.
 */
using System.Windows.Forms;

namespace Pin.Tools.PinWinControl
{
    public class PinWinDialogHelper
    {
        public static void CreateAndShowDialog(AddPanelDelegate panelDelegate, IWin32Window owner)
        {
            using (var newdialog = new DialogForm())
            {
                newdialog.AddPanel(panelDelegate);
                if (owner == null)
                { newdialog.ShowDialog(); } 
                else
                {
                    newdialog.ShowDialog(owner);
                    if (owner is PinPanelChildV2)
                    {
                        (owner as PinPanelChildV2).OnActivatePanel();
                    }
                }
                
            }
        }

        public static void CreateAndShowDialog(AddPanelDelegate panelDelegate)
        {
            // A null owner shows the dialog without an explicit owner window.
            PinWinDialogHelper.CreateAndShowDialog(panelDelegate, null);
        }

    }
}
