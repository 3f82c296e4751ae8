/*
 * Holds the general settings of a data set and writes them as bracketed text sections through a
 * Writer. The global strings live in a private array, addressed by index or by a GlobalStringType
 * value cast to int. Vehicle directories are a set, so duplicates collapse. Write emits an
 * optional directory block, then the name, the service trip, the global strings and two string
 * counts taken from StringtemplateLoader.
 */
using System.Collections.Generic;

namespace Hofsuite.Core.Structs {
    internal class HofSettings : IWritable {
        public HofSettings( ) {
        }

        public HofSettings( string name, Destination servicetrip, string[] globalStrings, HashSet<string> vehicleDirectories ) {
            this.Name = name;
            this.Servicetrip = servicetrip;
            // A null array becomes six empty slots, while a supplied array of any other length is
            // kept, and Write records that length.
            this.GlobalStrings = globalStrings ?? new string[6];
            this.VehicleDirectories = vehicleDirectories ?? new HashSet<string>( );
        }

        public string Name { get; set; }

        public Destination Servicetrip { get; set; }

        private string[] GlobalStrings { get; } = new string[6];

        /// <summary>
        /// An index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public string GetGlobalString( int index ) {
            return this.GlobalStrings[index];
        }

        public string GetGlobalString( GlobalStringType type ) {
            return this.GlobalStrings[( int )type];
        }

        public void SetGlobalString( GlobalStringType type, string value ) {
            this.GlobalStrings[( int )type] = value;
        }

        public HashSet<string> VehicleDirectories { get; } = new HashSet<string>( );

        public void Write( Writer writer ) {
            // The directory block and its blank separator line are written only when at least one
            // directory is set.
            if ( this.VehicleDirectories.Count > 0 ) {
                writer.WriteLine( "[HOF_SUITE_DIRECTORIES]" );
                foreach ( var directory in this.VehicleDirectories ) {
                    writer.WriteLine( directory );
                }
                writer.WriteLine( "[HOF_SUITE_DIRECTORIES_END]" );
                writer.WriteLine( );
            }

            writer.WriteLine( "[name]" );
            writer.WriteLine( this.Name );
            writer.WriteLine( );
            writer.WriteLine( "[servicetrip]" );
            // Only the destination's name is stored, or an empty line when none is set.
            writer.WriteLine( this.Servicetrip == null ? "" : Servicetrip.Name );
            writer.WriteLine( );
            writer.WriteLine( "[global_strings]" );
            writer.WriteLine( this.GlobalStrings.Length );
            foreach ( var s in this.GlobalStrings ) {
                writer.WriteLine( s?.Trim( ) );
            }
            writer.WriteLine( );
            writer.WriteLine( "stringcount_terminus" );
            writer.WriteLine( Business.StringtemplateLoader.GetDestinationStringcount() );
            writer.WriteLine( );
            writer.WriteLine( "stringcount_busstop" );
            writer.WriteLine( Business.StringtemplateLoader.GetStopStringcount( ) );
            writer.WriteLine( );
        }
    }
}
