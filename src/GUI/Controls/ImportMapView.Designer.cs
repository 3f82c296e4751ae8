using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Controls {
    partial class ImportMapView {
        private IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent( ) {
            this.components = new Container();
            this.listView = new ListView();
            this.imageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Dock = DockStyle.Fill;
            this.listView.HideSelection = false;
            this.listView.LargeImageList = this.imageList;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.SelectedIndexChanged += this.ListView_SelectedIndexChanged;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(96, 64);
            // 
            // ImportMapView
            // 
            this.Controls.Add(this.listView);
            this.Name = "ImportMapView";
            this.ResumeLayout(false);
        }

        #endregion

        private ListView listView;
        private ImageList imageList;
    }
}
