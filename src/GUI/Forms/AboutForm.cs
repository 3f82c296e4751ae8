/*
 * Fills the about dialog with the application version and the license text, and opens a link
 * looked up through SettingsBusiness by hyperlink type when one of the three link buttons is
 * clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hofsuite.Core.Business;

namespace Hofsuite.GUI.Forms
{
    internal partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            versionLabel.Text = @"Version " + Program.GetApplicationVersion();
            // When the license file is absent, the text box shows the FILE_License value itself as
            // its only line rather than staying empty.
            licenseText.Lines = File.Exists(Properties.Text.FILE_License) ? File.ReadAllLines(Properties.Text.FILE_License) : new[] { Properties.Text.FILE_License };
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GitlabButton_Click(object sender, EventArgs e)
        {
            Program.OpenLink(SettingsBusiness.GetLink(Core.HyperlinkType.Gitlab), null);
        }

        private void SupportButton_Click(object sender, EventArgs e)
        {
            Program.OpenLink(SettingsBusiness.GetLink(Core.HyperlinkType.Forum), null);
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            Program.OpenLink(SettingsBusiness.GetLink(Core.HyperlinkType.Webdisk), null);
        }

    }
}
