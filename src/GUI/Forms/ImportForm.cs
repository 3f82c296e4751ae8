/*
 * Runs a two-step import wizard. Step 0 shows an ImportMapView for choosing a map, step 1 shows an
 * ImportTripView for that map's trips, and one panel holds whichever view is current. Setting
 * CurrentControl swaps the view and updates the Back and Continue buttons, while InputIsCorrect
 * keeps the Continue button's enabled state in step with the input. Continue on the last step
 * builds NewHof from the chosen trips through MapLoader and closes with OK.
 */
using System;
using System.Windows.Forms;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.GUI.Controls;

namespace Hofsuite.GUI.Forms
{
    internal partial class ImportForm : Form
    {
        private bool _inputIsCorrect;
        private ImportMapView mapView;
        private ImportTripView tripView;
        private const int VIEW_COUNT = 2;
        private int _currentControl;

        public ImportForm()
        {
            InitializeComponent();
            CurrentControl = 0;
        }

        public Hof NewHof { get; private set; }

        public bool InputIsCorrect
        {
            get { return _inputIsCorrect; }
            set
            {
                continueButton.Enabled = value;
                _inputIsCorrect = value;
            }
        }

        public int CurrentControl
        {
            get { return _currentControl; }
            set
            {
                // The buttons change before LoadControl runs, and the index is stored only if it
                // succeeds; for example, 1 enables Back and labels Continue as Finish.
                backButton.Enabled = value != 0;
                continueButton.Text = value == 1 ? Properties.Text.MSG_Finish : Properties.Text.MSG_Continue;

                LoadControl(value);
                _currentControl = value;
            }
        }

        private void LoadControl(int i)
        {
            // The panel holds at most one view, and the removed view stays in its field, so going
            // back reuses it.
            if (panel.Controls.Count > 0)
            {
                panel.Controls.RemoveAt(0);
            }

            Control toControl;
            switch (i)
            {
                case 0:
                    if (mapView == null)
                    {
                        mapView = new ImportMapView(this);
                    }

                    toControl = mapView;
                    // Showing the map step disables Continue every time, including when returning
                    // from step 1.
                    InputIsCorrect = false;
                    break;
                case 1:
                    // The trip view is rebuilt only when none exists or the chosen map differs
                    // from the one it was built for.
                    if (tripView == null || mapView.SelectedMap != tripView.CurrentMap)
                    {
                        tripView = new ImportTripView(mapView.SelectedMap);
                    }

                    toControl = tripView;
                    InputIsCorrect = true;
                    break;
                default:
                    throw new ArgumentException("Index could only be 0 or 1!");
            }


            toControl.Dock = DockStyle.Fill;
            panel.Controls.Add(toControl);
        }

        private void Continue(object sender, EventArgs e)
        {
            // With VIEW_COUNT at 2, only step 0 advances, and Continue on step 1 finishes the
            // import.
            if (CurrentControl < VIEW_COUNT - 1)
            {
                CurrentControl++;
                return;
            }

            NewHof = MapLoader.GetHoffileFromTrips(tripView.CurrentMap, tripView.GetSelectedTrips());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void GoBack(object sender, EventArgs e)
        {
            CurrentControl--;
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

    }
}
