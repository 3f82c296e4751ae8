/*
 * Shows a map as a list view entry with its display name as text and its path as tooltip, and
 * keeps its image; ToString also returns the display name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Hofsuite.Core.Structs {
    internal class Map : ListViewItem {
        public Map( string path, string displayname, Image image ) {
            this.Path = path;
            this.Displayname = displayname;
            this.Text = displayname;
            this.Image = image;
            this.ToolTipText = path;
        }

        public string Path { get; }

        public string Displayname { get; }

        public Image Image { get; }

        public override string ToString( ) {
            return Displayname;
        }
    }
}
