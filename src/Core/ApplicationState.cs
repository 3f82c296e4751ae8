using System;
using Hofsuite.Core.Structs;

namespace Hofsuite.Core {
    internal static class ApplicationState {
        /// <summary>
        /// The terminus or busstop whose strings are edited
        /// </summary>
        public static Item Item { get; set; }

        public static bool IsUnsaved { get; set; }

        public static event EventHandler ItemChanged;

        public static event EventHandler MaskChanged;

        public static event EventHandler TabChanged;

        public static void OnItemChanged( object sender ) {
            ItemChanged?.Invoke( sender, EventArgs.Empty );
        }

        public static void OnMaskChanged( object sender ) {
            MaskChanged?.Invoke( sender, EventArgs.Empty );
        }

        public static void OnTabChanged( object sender ) {
            TabChanged?.Invoke( sender, EventArgs.Empty );
        }
    }
}
