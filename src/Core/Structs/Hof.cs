/*
 * Holds one complete data set: its settings plus the destination, stop and route lists. Both
 * constructors substitute empty instances for null arguments, so none of the four properties is
 * ever null. The lists can be modified but not replaced.
 */
using System.Collections.Generic;

namespace Hofsuite.Core.Structs {
    internal class Hof {
        public Hof( ) {
            this.Settings = new HofSettings( );
            this.Destinations = new List<Destination>( );
            this.Stops = new List<Stop>( );
            this.Routes = new List<Route>( );
        }

        public Hof( HofSettings settings, List<Destination> destinations, List<Stop> stops, List<Route> routes ) {
            this.Settings = settings ?? new HofSettings( );
            this.Destinations = destinations ?? new List<Destination>( );
            this.Stops = stops ?? new List<Stop>( );
            this.Routes = routes ?? new List<Route>( );
        }

        public HofSettings Settings { get; }

        public List<Destination> Destinations { get; }

        public List<Stop> Stops { get; }

        public List<Route> Routes { get; }
    }
}
