using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Controls {
    partial class ImportTripView {
        private IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent( ) {
            this.checkedListBox = new CheckedListBox();
            this.SuspendLayout();
            // 
            // checkedListBox
            // 
            this.checkedListBox.CheckOnClick = true;
            this.checkedListBox.Dock = DockStyle.Fill;
            this.checkedListBox.IntegralHeight = false;
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.TabIndex = 0;
            // 
            // ImportTripView
            // 
            this.Controls.Add(this.checkedListBox);
            this.Name = "ImportTripView";
            this.ResumeLayout(false);
        }

        #endregion

        private CheckedListBox checkedListBox;
    }
}
