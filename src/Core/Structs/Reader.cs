/*
 * Reads text files in the system default encoding, counting the lines read and stripping trailing
 * tabs and spaces from each line.
 */
using System.IO;
using System.Text;

namespace Hofsuite.Core.Structs {
    internal class Reader : StreamReader {
        private static readonly char[] trimChars = { '\t', ' ' };

        public Reader( string path )
            : base( path, Encoding.Default ) {
            this.CurrentLine = 0;
        }

        public int CurrentLine { get; private set; }

        public override string ReadLine( ) {
            // The counter also increases on the call that hits end of stream and returns null.
            this.CurrentLine++;
            return base.ReadLine( )?.TrimEnd( Reader.trimChars );
        }
    }
}
