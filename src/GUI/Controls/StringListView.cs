/*
 * Shows one masked text box per string template, for destination or stop strings, bound to the
 * string list of the item selected in ApplicationState. Rows are built once from
 * StringtemplateLoader and refilled when the mask or the selected item changes. Edits are written
 * back to the list and mark the state unsaved. The Initializing flag stops writes while text is
 * set in code. The global event handlers are removed when the tab changes.
 */
using Hofsuite.Core;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Hofsuite.GUI.Controls {
    internal partial class StringListView : UserControl {
        public StringListView( StringType type ) {
            InitializeComponent( );

            // Init properties
            this.Type = type;
            // Elsewhere the row index serves as the template key, so rows match keys only when the
            // keys run 0, 1, 2 and onward.
            this.Strings = type == StringType.Destination ? StringtemplateLoader.GetDestinationStrings( ) : StringtemplateLoader.GetStopStrings( );

            // Init GUI
            this.InitializeTextboxes( CultureInfo.InstalledUICulture.TwoLetterISOLanguageName );
            this.InitializeButtons( );

            // Init states
            this.LoadStrings( this, EventArgs.Empty );

            // Add listeners
            ApplicationState.MaskChanged += this.LoadStrings;
            ApplicationState.ItemChanged += this.LoadStrings;
            ApplicationState.TabChanged += this.TabChanged;
        }

        private void TabChanged( object sender, EventArgs e ) {
            // Remove leftover method assignment
            ApplicationState.MaskChanged -= this.LoadStrings;
            ApplicationState.ItemChanged -= this.LoadStrings;
            ApplicationState.TabChanged -= this.TabChanged;
        }

        private void SetUnsaved( ) {
            ApplicationState.IsUnsaved = true;
        }

        private bool Initializing { get; set; }

        private StringList List { get; set; }

        private StringType Type { get; }

        private SortedList<int, IStringtemplate> Strings { get; }

        private void InitializeTextboxes( string language ) {
            this.Initializing = true;

            var font = new Font( "Courier New", 9f );
            var row = 0;
            this.tableLayoutPanel.RowStyles.Clear( );
            foreach ( var template in this.Strings ) {
                // Column 0 holds the template key, column 1 its name, column 2 the edit box and
                // column 3 the optional button.
                this.tableLayoutPanel.Controls.Add( new Label( ) { Dock = DockStyle.Fill, Text = template.Key.ToString( ), TextAlign = ContentAlignment.MiddleRight }, 0, row );

                // A name may carry tooltip text after '|'; only the part before it is shown.
                var label = new Label {
                    Dock = DockStyle.Fill,
                    Text = language == "de" ? template.Value.Name_DE.Split( '|' )[0] : template.Value.Name_EN.Split( '|' )[0],
                    TextAlign = ContentAlignment.MiddleRight
                };
                // The German name decides whether a tooltip exists, and the second part of the
                // chosen language's name is then used.
                if ( template.Value.Name_DE.Split( '|' ).Length == 2 ) {
                    this.toolTip.SetToolTip( label, language == "de" ? template.Value.Name_DE.Split( '|' )[1] : template.Value.Name_EN.Split( '|' )[1] );
                }
                this.tableLayoutPanel.Controls.Add( label, 1, row );

                var textbox = new MaskedTextBox {
                    Dock = DockStyle.Fill,
                    TextAlign = HorizontalAlignment.Center,
                    PromptChar = '•',
                    Anchor = AnchorStyles.Left | AnchorStyles.Right,
                    TextMaskFormat = MaskFormat.IncludePromptAndLiterals,
                    Font = font
                };
                textbox.TextChanged += this.SaveString;
                this.tableLayoutPanel.Controls.Add( textbox, 2, row );

                this.tableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 30f ) );
                row++;
            }
            var empty = new Control( );    // Avoid crash if last row is bigger
            this.tableLayoutPanel.Controls.Add( empty, 0, row );
            // RowCount equals the template count, so the loops in LoadStrings and LoadMask never
            // reach the filler row.
            this.tableLayoutPanel.RowCount = row;

            this.Initializing = false;
        }

        private void InitializeButtons( ) {
            this.Initializing = true;

            if ( this.Type == StringType.Stop ) {
                var autoComplete = new Button {
                    Image = Resources.Circle,
                    Dock = DockStyle.Fill
                };
                this.toolTip.SetToolTip( autoComplete, Hofsuite.Properties.Text.Busstop_Autocomplete );
                this.tableLayoutPanel.Controls.Add( autoComplete, 3, 0 );
                this.tableLayoutPanel.SetRowSpan( autoComplete, 3 );
                autoComplete.Click += this.BusstopAutocomplete;
            }

            this.Initializing = false;
        }

        private void BusstopAutocomplete( object sender, EventArgs e ) {
            if ( ApplicationState.Item is Stop stop ) {
                // The boxes are then reloaded from the item's list.
                stop.Autocomplete( );
                this.LoadStrings( sender, e );
            }
        }

        private void LoadStrings( object sender, EventArgs e ) {
            if ( ApplicationState.Item == null ) {
                this.Visible = false;
                return;
            }

            this.Visible = true;
            // The mask goes first: a new mask drops the text of the box.
            this.LoadMask( sender, e );
            // Setting Text fires TextChanged, and this flag makes SaveString ignore those changes.
            this.Initializing = true;

            // Throws InvalidCastException if the selected item does not implement IHasStringList.
            this.List = ( ( IHasStringList )ApplicationState.Item ).StringList;
            // A missing key yields an empty string, which clears the box.
            for ( var i = 0; i < this.tableLayoutPanel.RowCount; i++ ) {
                ( ( MaskedTextBox )this.tableLayoutPanel.GetControlFromPosition( 2, i ) ).Text = this.List.GetString( i );
            }

            this.Initializing = false;
        }

        private void SaveString( object sender, EventArgs e ) {
            if ( this.Initializing ) {
                return;
            }

            // The row of the edited box is the key, so editing row 2 sets key 2.
            var key = this.tableLayoutPanel.GetPositionFromControl( ( Control )sender ).Row;
            // Prompt characters turn back into spaces, so a box holding only prompts becomes
            // whitespace, which SetString treats as blank.
            this.List.SetString( key, ( ( MaskedTextBox )sender ).Text.Replace( '•', ' ' ) );

            this.SetUnsaved( );
        }

        private void LoadMask( object sender, EventArgs e ) {
            this.Initializing = true;
            // Each mask comes from the template at the row index, and an empty mask when masking
            // is off lets any text through.
            for ( var i = 0; i < this.tableLayoutPanel.RowCount; i++ ) {
                ( ( MaskedTextBox )this.tableLayoutPanel.GetControlFromPosition( 2, i ) ).Mask = SettingsBusiness.MaskEnabled ? this.Strings[i].Mask : "";
            }
            this.Initializing = false;
        }
    }
}
