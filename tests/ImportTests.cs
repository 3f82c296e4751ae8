/*
 * Builds a small game folder in the temp directory and points the program's game directory setting
 * at it. The folder has one map with a global.cfg, a Busstops.cfg and two trip files of the two
 * kinds, plus a folder without global.cfg. The GUI test clicks through the import form's map view,
 * trip view, back and continue, and then checks the built hof. The other test calls MapLoader
 * directly to see which trip files are kept.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.GUI.Controls;
using Hofsuite.GUI.Forms;
using Hofsuite.Properties;
using Xunit;

namespace Hofsuite.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Kept so a test can add trip files to the map before loading it.
        /// </summary>
        private readonly string tripDirectory;

        /// <summary>
        /// A game folder with one map (trip files of both kinds) and one folder that is no map, set in the settings
        /// </summary>
        public ImportTests()
        {
            string game = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string map = Path.Combine(game, "maps", "Testmap");
            tripDirectory = Path.Combine(map, "TTData");
            Directory.CreateDirectory(tripDirectory);
            Directory.CreateDirectory(Path.Combine(game, "maps", "No map"));
            File.WriteAllText(Path.Combine(map, "global.cfg"), "[name]\nTest Map\n");
            File.WriteAllText(Path.Combine(tripDirectory, "Busstops.cfg"), "[busstop]\nRathaus\n0\n11\n\n[busstop]\nSchule\n0\n12\n");
            // Rathaus.TTP names its stops in [station] blocks, while Schule.TTP gives
            // [station_typ2] ids 11 and 12, which Busstops.cfg maps to Rathaus and Schule.
            File.WriteAllText(Path.Combine(tripDirectory, "Rathaus.TTP"), "[trip]\nx\nRathaus\n3\n\n[station]\na\nb\nSchule\n[station]\na\nb\nRathaus\n");
            File.WriteAllText(Path.Combine(tripDirectory, "Schule.TTP"), "[trip]\nx\nSchule\n3\n\n[station_typ2]\n11\n[station_typ2]\n12\n");
            // The setting is static; each test gets a new instance and so a fresh folder.
            Settings.Default.GameDirectory = game;
        }

        [Fact]
        public void ImportBuildsTheHofFromTheTickedTripsOfTheSelectedMap()
        {
            using (ImportForm form = new ImportForm())
            {
                form.Show();
                ListView maps = GuiTests.Find<ListView>(form, "listView");
                Button continueButton = GuiTests.Find<Button>(form, "continueButton");

                Assert.Equal(new[] { "Test Map" }, maps.Items.Cast<Map>().Select(x => x.Displayname));
                Assert.False(continueButton.Enabled);
                maps.Items[0].Selected = true;
                Assert.True(continueButton.Enabled);
                continueButton.PerformClick();

                CheckedListBox trips = GuiTests.Find<CheckedListBox>(form, "checkedListBox");
                Assert.Equal(new[] { "Type 1 - Rathaus (Schule > Rathaus)", "Type 2 - Schule (Rathaus > Schule)" }, trips.Items.Cast<object>().Select(x => x.ToString()));
                trips.SetItemChecked(0, true);
                trips.SetItemChecked(1, true);

                // After going back, the map view is shown again and continue is disabled until the
                // selection changes, hence deselecting and reselecting the map.
                GuiTests.Find<Button>(form, "backButton").PerformClick();
                Assert.IsType<ImportMapView>(GuiTests.Find<Panel>(form, "panel").Controls[0]);
                Assert.False(continueButton.Enabled);
                maps.Items[0].Selected = false;
                maps.Items[0].Selected = true;
                continueButton.PerformClick();
                // The first click opens the trip view and the second finishes the form; both trips
                // end up in the hof, so the ticks made earlier survive the trip back.
                continueButton.PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Hof hof = form.NewHof;
                Assert.Equal("Empty", hof.Settings.Servicetrip.Name);
                Assert.Equal(new[] { "[0] Empty", "[1] Rathaus", "[2] Schule" }, hof.Destinations.Select(x => x.ToString()));
                Assert.Equal(new[] { "Schule", "Rathaus" }, hof.Stops.Select(x => x.Name));
                Assert.Equal(new[] { "3/1 [1] Rathaus Schule,Rathaus", "3/2 [2] Schule Rathaus,Schule" }, hof.Routes.Select(x => x + " " + string.Join(",", x.Stops.Select(s => s.Name))));
            }
        }

        [Fact]
        public void TripFileWithAStationIdMissingFromBusstopsCfgIsLeftOut()
        {
            File.WriteAllText(Path.Combine(tripDirectory, "Lost.TTP"), "[trip]\nx\nNowhere\n4\n\n[station_typ2]\n11\n[station_typ2]\n99\n");

            // Station id 99 is not in Busstops.cfg, so Lost is dropped. The "No map" folder is not
            // listed, so Single finds one map.
            Assert.Equal(new[] { "Rathaus", "Schule" }, MapLoader.GetAllTripFiles(MapLoader.GetAllMaps().Single()).Select(x => x.Filename));
        }
    }
}
