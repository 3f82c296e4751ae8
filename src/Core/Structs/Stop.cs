using Hofsuite.Core.Business;

namespace Hofsuite.Core.Structs {
    internal class Stop : Item, IHasStringList {
        public Stop( string name ) {
            this.Name = name;
        }

        public StringList StringList { get; private set; } = new StringList( );

        public override string ToString( ) {
            return Name;
        }

        /// <summary>
        /// Writes one line of [addbusstop_list]: name and strings
        /// </summary>
        public override void Write( Writer writer ) {
            writer.Write( Name );
            this.StringList.Write( writer );
            writer.WriteLine( );
        }

        public override Item DuplicateItem( ) {
            return new Stop( Name ) { StringList = new StringList( StringList ) };
        }

        /// <summary>
        /// Fills each empty busstop string with the name
        /// </summary>
        public void Autocomplete( ) {
            var stringcount = StringtemplateLoader.GetStopStringcount( );
            for ( var i = 0; i < stringcount; i++ ) {
                if ( this.StringList.GetString( i ).IsEmpty( ) ) {
                    this.StringList.SetString( i, Name );
                }
            }
        }
    }
}
