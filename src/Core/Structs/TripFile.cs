/*
 * Describes a trip file by name, destination, line and stop names, plus a station-link flag. Its
 * text form combines a localised type label, 1 or 2 for the flag, the file name, and the first and
 * last stop when any exist. CompareTo sorts by that text.
 */
using System.Collections.Generic;
using Hofsuite.Properties;

namespace Hofsuite.Core.Structs {
    internal class TripFile : System.IComparable {
        public TripFile( string filename ) {
            this.Filename = filename;
            this.Stops = new List<string>( );
        }

        public TripFile( string filename, string destination, string line, List<string> stops, bool isStationLink ) {
            this.Filename = filename;
            this.Destination = destination;
            this.Line = line;
            this.Stops = stops ?? new List<string>( );
            this.IsStationLink = isStationLink;
        }

        public string Filename { get; set; }

        public string Destination { get; set; }

        public string Line { get; set; }

        public List<string> Stops { get; set; }

        public bool IsStationLink { get; set; }

        public int CompareTo( object obj ) {
            // Because the text starts with the type label and flag digit, non-link files sort
            // before station links, then by file name.
            return ToString( ).CompareTo( obj.ToString( ) );
        }

        public override string ToString( ) {
            var s = Text.Type + " " + ( this.IsStationLink ? "2" : "1" ) + " - " + Filename;
            // A single stop is shown alone, and several stops show only the first and last, joined
            // by ">".
            if ( this.Stops.Count == 1 ) {
                s += " (" + this.Stops[0] + ")";
            } else if ( this.Stops.Count > 1 ) {
                s += " (" + this.Stops[0] + " > " + this.Stops[this.Stops.Count - 1] + ")";
            }
            return s;
        }
    }
}
