using System.IO;
using System.Text;

namespace Hofsuite.Core.Structs {
    internal class Writer : StreamWriter {
        public Writer( string path )
            : base( path, false, Encoding.Default ) {
            this.CurrentLine = 0;
        }

        /// <summary>
        /// Number of lines written so far
        /// </summary>
        public int CurrentLine { get; private set; }

        // Every WriteLine overload ends here, so each line is counted once.
        public override void WriteLine( ) {
            base.WriteLine( );
            this.CurrentLine++;
        }

        public override void WriteLine( string value ) {
            base.Write( value );
            this.WriteLine( );
        }

        /// <summary>
        /// Writes a section heading, a line that the reader skips
        /// </summary>
        public void WriteTitle( string title ) {
            this.WriteLine( "// " + title );
        }
    }
}
