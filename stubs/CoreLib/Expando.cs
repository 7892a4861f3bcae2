// Stand-in for XPExplorerBar.Expando, a collapsible side-bar group: here a plain titled group
// holding its items (it neither collapses nor animates).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class Expando : GroupBox, ISupportInitialize
    {
        public ControlCollection Items { get { return Controls; } }
        public Image TitleImage { get; set; }
        public bool Animate { get; set; }
        public int ExpandedHeight { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
