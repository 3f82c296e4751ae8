using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hofsuite.Core;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.GUI.Forms;
using Xunit;

namespace Hofsuite.Tests
{
    public class GuiTests : IDisposable
    {
        private readonly MainForm form;

        public GuiTests()
        {
            // Masks are off until a test turns them on through the menu.
            SettingsBusiness.MaskEnabled = false;
            form = new MainForm();
            form.Show();
        }

        public void Dispose()
        {
            // The string views of this test unhook themselves from the program's events, as on a change of tab.
            ApplicationState.OnTabChanged(this);
            ApplicationState.IsUnsaved = false;
            form.Close();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        internal static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        private List<MaskedTextBox> StringBoxes => Descendants(form).OfType<MaskedTextBox>().ToList();

        private void OpenSampleAndSelect(string tab, string list, int index)
        {
            form.OpenFile(HofFileTests.WriteFile(HofFileTests.Sample));
            Find<TabControl>(form, "tabControl").SelectedTab = Find<TabPage>(form, tab);
            Find<ListBox>(form, list).SelectedIndex = index;
        }

        [Fact]
        public void MainOpensTheMainWindow()
        {
            Form shown = null;
            EventHandler close = null;
            close = (sender, e) =>
            {
                Application.Idle -= close;
                shown = Application.OpenForms.OfType<MainForm>().Last();
                shown.Close();
            };
            Application.Idle += close;

            Program.Main();

            Assert.NotSame(form, shown);
            Assert.Equal("Hofsuite", shown.Text);
        }

        [Fact]
        public void OpenedFileIsListed()
        {
            form.OpenFile(HofFileTests.WriteFile(HofFileTests.Sample));

            Assert.Equal(new[] { "[0] Empty", "[5] Depot", "[7] Bahnhof" }, Find<ListBox>(form, "terminusList").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal(new[] { "Markt", "Bahnhof" }, Find<ListBox>(form, "stopList").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal(2, Find<ListBox>(form, "routeList").Items.Count);
        }

        [Fact]
        public void TypingChangesTheSelectedItemsStringAndMarksUnsaved()
        {
            OpenSampleAndSelect("terminusPage", "terminusList", 2);
            Destination bahnhof = (Destination)ApplicationState.Item;

            Assert.Equal(StringtemplateLoader.GetDestinationStringcount(), StringBoxes.Count);
            Assert.Equal(new[] { "Bahnhof Front", "Bahnhof Seite", "", "" }, StringBoxes.Select(x => x.Text));
            Assert.False(ApplicationState.IsUnsaved);

            StringBoxes[1].Text = "Hauptbahnhof";

            Assert.Equal("Hauptbahnhof", bahnhof.StringList.GetString(1));
            Assert.True(ApplicationState.IsUnsaved);

            Find<TabControl>(form, "tabControl").SelectedTab = Find<TabPage>(form, "stopPage");
            Assert.Null(ApplicationState.Item);
            Assert.Equal(StringtemplateLoader.GetStopStringcount(), StringBoxes.Count);
        }

        [Fact]
        public void MasksMenuItemPutsAndTakesTheMasks()
        {
            OpenSampleAndSelect("terminusPage", "terminusList", 0);
            ToolStripMenuItem masks = (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0];

            masks.PerformClick();

            Assert.True(SettingsBusiness.MaskEnabled);
            Assert.Equal(StringtemplateLoader.GetDestinationStrings().Values.Select(x => x.Mask), StringBoxes.Select(x => x.Mask));
            Assert.Equal("Leer", StringBoxes[0].Text.TrimEnd('•'));

            masks.PerformClick();

            Assert.False(SettingsBusiness.MaskEnabled);
            Assert.All(StringBoxes, x => Assert.Equal("", x.Mask));
            Assert.Equal("Leer", StringBoxes[0].Text);
        }

        [Fact]
        public void AutocompleteFillsTheEmptyBusstopStrings()
        {
            OpenSampleAndSelect("stopPage", "stopList", 0);
            Stop markt = (Stop)ApplicationState.Item;

            Descendants(form).OfType<Button>().Single().PerformClick();

            Assert.Equal(new[] { "Markt Innen", "markt", "Markt" }, Enumerable.Range(0, 3).Select(markt.StringList.GetString));
        }

        [Fact]
        public void ErrorFormListsTheErrorsAndOffersCancelOnlyWhenAsked()
        {
            string file = HofFileTests.WriteFile("[global_strings]\nabc\n");
            HofReader reader = new HofReader(file);
            reader.ReadFile();
            HofReader secondReader = new HofReader(file);
            secondReader.ReadFile();

            using (ErrorForm withCancel = new ErrorForm(reader, true))
            using (ErrorForm withoutCancel = new ErrorForm(secondReader, false))
            {
                Assert.Equal(reader.Errors, Find<ListView>(withCancel, "listView").Items.Cast<Error>());
                Assert.True(Find<Button>(withCancel, "cancelButton").Enabled);
                Assert.False(Find<Button>(withoutCancel, "cancelButton").Enabled);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheLicenceFileName()
        {
            using (AboutForm about = new AboutForm())
            {
                Assert.Equal("Version " + typeof(Program).Assembly.GetName().Version, Find<Label>(about, "versionLabel").Text);
                Assert.Equal(Properties.Text.FILE_License, Find<TextBox>(about, "licenseText").Text);
            }
        }
    }
}
