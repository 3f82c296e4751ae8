using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Hofsuite.GUI.Controls {
    internal partial class ImportTripView : UserControl {
        public ImportTripView( Map map ) {
            InitializeComponent( );
            this.CurrentMap = map;
            this.checkedListBox.Items.AddRange( MapLoader.GetAllTripFiles( map ).ToArray( ) );
        }

        public Map CurrentMap { get; }

        public List<TripFile> GetSelectedTrips( ) {
            return this.checkedListBox.CheckedItems.Cast<TripFile>( ).ToList( );
        }
    }
}
