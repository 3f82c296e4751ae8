/*
 * Lists each error from an IHasErrors source as a row and lets the user open the file of the
 * selected row; the accept button closes with OK, and the caller decides whether cancel is
 * enabled.
 */
using System;
using System.Windows.Forms;
using Hofsuite.Core;
using Hofsuite.Core.Structs;

namespace Hofsuite.GUI.Forms
{
    internal partial class ErrorForm : Form
    {
        public ErrorForm(IHasErrors errorProvider, bool allowCancel)
        {
            InitializeComponent();
            foreach (Error error in errorProvider.Errors)
            {
                listView.Items.Add(error);
            }

            cancelButton.Enabled = allowCancel;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OpenFileButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, SelectedItems[0] throws, so that case and any failure to
                // open the file end in a beep.
                Program.OpenTextFile((listView.SelectedItems[0] as Error).File);
            }
            catch (Exception)
            {
                Program.Beep();
            }
        }

    }
}
