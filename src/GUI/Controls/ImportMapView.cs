using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.GUI.Forms;
using System;
using System.Windows.Forms;

namespace Hofsuite.GUI.Controls {
    internal partial class ImportMapView : UserControl {
        private readonly ImportForm importForm;

        public ImportMapView( ImportForm importForm ) {
            InitializeComponent( );
            this.importForm = importForm;

            foreach ( var map in MapLoader.GetAllMaps( ) ) {
                if ( map.Image != null ) {
                    this.imageList.Images.Add( map.Image );
                    map.ImageIndex = this.imageList.Images.Count - 1;
                }
                this.listView.Items.Add( map );
            }
        }

        public Map SelectedMap => this.listView.SelectedItems.Count > 0 ? ( Map )this.listView.SelectedItems[0] : null;

        private void ListView_SelectedIndexChanged( object sender, EventArgs e ) {
            this.importForm.InputIsCorrect = this.SelectedMap != null;
        }
    }
}
