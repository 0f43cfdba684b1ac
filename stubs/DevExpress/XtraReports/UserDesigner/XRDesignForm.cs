// Stand-in for DevExpress DevExpress.XtraReports.UserDesigner.XRDesignForm (DevExpress XtraReports is not available here)
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    // A plain designer: the bands and controls as a tree, the selected one's properties beside it
    public class XRDesignForm : Form
    {
        public XRDesignForm(XtraReport report)
        {
            Text = "Formular-Designer - " + report.Titel;
            Width = 900;
            Height = 650;
            StartPosition = FormStartPosition.CenterParent;
            // Unlike the DevExpress designer, which edits bands and controls on a visual design
            // surface with toolbox and rulers, this form offers only the tree and a PropertyGrid,
            // which changes the report's objects directly.
            var eigenschaften = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = report };
            var baum = new TreeView { Dock = DockStyle.Left, Width = 320, HideSelection = false };
            baum.Nodes.Add(Knoten(report));
            baum.ExpandAll();
            baum.AfterSelect += (s, e) => eigenschaften.SelectedObject = e.Node.Tag;
            var speichern = new Button { Text = "Speichern", DialogResult = DialogResult.OK };
            var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var leiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            leiste.Controls.AddRange(new Control[] { abbrechen, speichern });
            Controls.AddRange(new Control[] { eigenschaften, baum, leiste });
            AcceptButton = speichern;
            CancelButton = abbrechen;
        }

        private static TreeNode Knoten(XRControl c)
        {
            var k = new TreeNode(c.GetType().Name + (string.IsNullOrEmpty(c.Name) ? "" : " " + c.Name)) { Tag = c };
            foreach (var kind in c.Children) k.Nodes.Add(Knoten(kind));
            return k;
        }
    }
}
