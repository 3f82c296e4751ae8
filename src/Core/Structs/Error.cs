/*
 * Builds a list view row for a problem found in a file, with columns for file name, line number
 * and message, drawn in firebrick for exceptions.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hofsuite.Core.Structs {
    internal class Error : ListViewItem {
        public Error( string file, int lineNumber, string message, bool isException ) {
            if ( isException ) {
                this.ForeColor = Color.Firebrick;
            }
            // Only the file name is displayed, while File keeps the full path.
            this.Text = Path.GetFileName( file );
            this.File = file;
            this.SubItems.Add( lineNumber.ToString( ) );
            this.SubItems.Add( message );
        }

        public string File { get; }
    }
}
