/*
 * Represents one tour of a line with an optional destination and an ordered stop list, written as
 * an infosystem_trip section followed by a busstop list. Routes sort numerically by line, then
 * tour, through zero-padded string keys, or by name through CompareByName. FindNextTourNumber
 * picks the next free tour for a line. DuplicateItem copies the stop list but shares the stop and
 * destination objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hofsuite.Core.Structs {
    internal class Route : Item, IComparable, IExtraComparable {
        public Route( string name = "", int line = 1, int tour = 1, Destination destination = null, List<Stop> stops = null ) {
            this.Name = name;
            this.Line = line;
            this.Tour = tour;
            this.Destination = destination;
            this.Stops = stops ?? new List<Stop>( );
        }

        public int Line { get; set; }

        public int Tour { get; set; }

        public Destination Destination { get; set; }

        public List<Stop> Stops { get; }

        public override string ToString( ) {
            var s = $"{Line}/{Tour}";
            if ( this.Destination != null ) {
                s += $" [{Destination.Code}]";
            }
            if ( !this.Name.IsEmpty( ) ) {
                s += " " + this.Name;
            }
            return s;
        }

        public override void Write( Writer writer ) {
            writer.WriteLine( "[infosystem_trip]" );
            writer.Write( Line );
            writer.WriteLine( Tour.ToString( ).PadLeft( 2, '0' ) );
            writer.WriteLine( Name );
            // A missing destination is written as code 0.
            writer.WriteLine( this.Destination == null ? "0" : Destination.Code.ToString( ) );
            writer.WriteLine( Line );
            writer.WriteLine( );

            writer.WriteLine( "[infosystem_busstop_list]" );
            writer.WriteLine( this.Stops.Count );
            foreach ( var s in this.Stops ) {
                writer.WriteLine( s.Name );
            }
            writer.WriteLine( );
        }

        public static int FindNextTourNumber( int line, List<Route> routes ) {
            routes = routes.FindAll( route => route.Line == line );
            // Tours of other lines are ignored: with tours 1 and 4 on the line, 5 is returned.
            return routes.Count == 0 ? 1 : routes.Max( route => route.Tour ) + 1;
        }

        public override Item DuplicateItem( ) {
            return new Route( Name, Line, Tour, Destination, new List<Stop>( Stops ) );
        }

        public int CompareTo( object other ) {
            // Padding the line to four digits and the tour to two makes the string order numeric,
            // so 12/3 becomes 001203 and sorts after 9/10, which becomes 000910.
            return string.Compare( $"{Line.ToString( ).PadLeft( 4, '0' )}{Tour.ToString( ).PadLeft( 2, '0' )}", $"{((Route)other).Line.ToString( ).PadLeft( 4, '0' )}{((Route)other).Tour.ToString( ).PadLeft( 2, '0' )}" );
        }

        public int CompareByName( object other ) {
            return this.Name.CompareTo( ( ( Route )other ).Name );
        }
    }
}
