/*
 * Keeps strings sorted by integer key and writes them as one tab-prefixed field per index from 0
 * to the highest key. Reading a missing key returns an empty string, so callers can treat the list
 * like a dense array. The constructors simply forward to SortedList.
 */
using System.Collections.Generic;
using System.Linq;

namespace Hofsuite.Core.Structs {
    internal class StringList : SortedList<int, string>, IWritable {
        public StringList( ) {
        }

        public StringList( StringList other )
            : base( other ) {
        }

        public StringList( int capacity )
            : base( capacity ) {
        }

        public StringList( IComparer<int> comparer )
            : base( comparer ) {
        }

        public StringList( int capacity, IComparer<int> comparer )
            : base( capacity, comparer ) {
        }

        public StringList( IDictionary<int, string> dictionary )
            : base( dictionary ) {
        }

        public StringList( IDictionary<int, string> dictionary, IComparer<int> comparer )
            : base( dictionary, comparer ) {
        }

        public void SetString( int key, string value ) {
            // A blank value for an existing key removes that key instead of storing whitespace.
            if ( value.IsEmpty( ) && ContainsKey( key ) ) {
                Remove( key );
                return;
            }
            if ( ContainsKey( key ) ) {
                this[key] = value;
                return;
            }
            Add( key, value );
        }

        public string GetString( int key ) {
            if ( ContainsKey( key ) ) {
                return this[key];
            }

            return "";
        }

        public void Write( Writer writer ) {
            // An empty list writes nothing, which also avoids calling Max on no keys, which would
            // throw.
            if ( Count == 0 ) {
                return;
            }

            // Gaps are filled with empty fields up to the highest key, so keys 0 and 2 give tab,
            // value0, tab, empty, tab, value2.
            for ( var i = 0; i <= Keys.Max( ); i++ ) {
                writer.Write( "\t" );
                writer.Write( this.GetString( i ) );
            }
        }
    }
}
