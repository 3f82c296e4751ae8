namespace Hofsuite.Core.Structs {
    internal class Destination : Item, IHasStringList {
        public Destination( string name, int code, bool allexit ) {
            this.Name = name;
            this.Code = code;
            this.Allexit = allexit;
        }

        public int Code { get; set; }

        public bool Allexit { get; set; }

        public StringList StringList { get; private set; } = new StringList( );

        public override string ToString( ) {
            return $"[{Code}] {Name}";
        }

        /// <summary>
        /// Writes one line of [addterminus_list]: all-exit mark, code, name and strings
        /// </summary>
        public override void Write( Writer writer ) {
            writer.Write( this.Allexit ? "1" : "" );
            writer.Write( $"\t{Code}\t{Name}" );
            this.StringList.Write( writer );
            writer.WriteLine( );
        }

        public override Item DuplicateItem( ) {
            return new Destination( Name, Code, Allexit ) { StringList = new StringList( StringList ) };
        }
    }
}
