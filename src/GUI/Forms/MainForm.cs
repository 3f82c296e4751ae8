using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hofsuite.Core;
using Hofsuite.Core.Business;
using Hofsuite.Core.Structs;
using Hofsuite.GUI.Controls;

namespace Hofsuite.GUI.Forms
{
    internal partial class MainForm : Form
    {
        private Hof hof;
        private StringListView stringView;

        public MainForm()
        {
            InitializeComponent();
            masksMenuItem.Checked = SettingsBusiness.MaskEnabled;
            ShowHof(new Hof());
            TabControl_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the HOF file and shows it; when the reader found errors, Cancel in the ErrorForm keeps the open HOF
        /// </summary>
        public void OpenFile(string filename)
        {
            HofReader reader = new HofReader(filename);
            reader.ReadFile();
            if (reader.Errors.Count > 0)
            {
                using (ErrorForm errorForm = new ErrorForm(reader, true))
                {
                    if (errorForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            ShowHof(reader.NewHoffile);
        }

        private void ShowHof(Hof newHof)
        {
            hof = newHof;
            Fill(terminusList, hof.Destinations);
            Fill(stopList, hof.Stops);
            Fill(routeList, hof.Routes);
            ApplicationState.Item = null;
            ApplicationState.OnItemChanged(this);
            ApplicationState.IsUnsaved = false;
        }

        private static void Fill(ListBox list, IEnumerable<object> items)
        {
            list.Items.Clear();
            list.Items.AddRange(items.ToArray());
        }

        /// <summary>
        /// Asks before unsaved changes are dropped; true goes on
        /// </summary>
        private bool ConfirmDiscard()
        {
            return !ApplicationState.IsUnsaved || MessageBox.Show(this, Properties.Text.MSG_Unsaved, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscard())
            {
                return;
            }

            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Properties.Text.FILE_HofFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dialog.FileName);
                }
            }
        }

        private void ImportMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscard())
            {
                return;
            }

            using (ImportForm importForm = new ImportForm())
            {
                if (importForm.ShowDialog(this) == DialogResult.OK)
                {
                    ShowHof(importForm.NewHof);
                }
            }
        }

        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Properties.Text.FILE_HofFilter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                HofWriter writer = new HofWriter(dialog.FileName, hof);
                writer.WriteFile();
                if (writer.Errors.Count > 0)
                {
                    using (ErrorForm errorForm = new ErrorForm(writer, false))
                    {
                        errorForm.ShowDialog(this);
                    }
                }
                ApplicationState.IsUnsaved = false;
            }
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !ConfirmDiscard();
        }

        private void MasksMenuItem_Click(object sender, EventArgs e)
        {
            SettingsBusiness.MaskEnabled = masksMenuItem.Checked;
        }

        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ApplicationState.Item = (Item)((ListBox)sender).SelectedItem;
            ApplicationState.OnItemChanged(this);
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old string view unhooks itself from the events; the new tab starts with nothing selected.
            ApplicationState.OnTabChanged(this);
            stringView?.Dispose();
            stringView = null;
            terminusList.ClearSelected();
            stopList.ClearSelected();
            ApplicationState.Item = null;

            if (tabControl.SelectedTab != routePage)
            {
                stringView = new StringListView(tabControl.SelectedTab == terminusPage ? StringType.Destination : StringType.Stop) { Dock = DockStyle.Fill };
                tabControl.SelectedTab.Controls.Add(stringView);
                stringView.BringToFront();
            }
        }
    }
}
