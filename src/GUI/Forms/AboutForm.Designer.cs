using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Forms
{
    internal partial class AboutForm
    {
        private IContainer components;
        private Button closeButton;
        private PictureBox pictureBox;
        private Label versionLabel;
        private TextBox licenseText;
        private Button gitlabButton;
        private Button supportButton;
        private Button downloadButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            closeButton = new Button();
            pictureBox = new PictureBox();
            versionLabel = new Label();
            licenseText = new TextBox();
            gitlabButton = new Button();
            supportButton = new Button();
            downloadButton = new Button();
            ((ISupportInitialize)pictureBox).BeginInit();
            SuspendLayout();
            // closeButton
            resources.ApplyResources(closeButton, "closeButton");
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Name = "closeButton";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += CloseButton_Click;
            // pictureBox
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Image = Properties.Resources.Hofsuite;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // versionLabel
            resources.ApplyResources(versionLabel, "versionLabel");
            versionLabel.Name = "versionLabel";
            // licenseText
            resources.ApplyResources(licenseText, "licenseText");
            licenseText.Name = "licenseText";
            licenseText.ReadOnly = true;
            licenseText.TabStop = false;
            // gitlabButton
            resources.ApplyResources(gitlabButton, "gitlabButton");
            gitlabButton.Name = "gitlabButton";
            gitlabButton.UseVisualStyleBackColor = true;
            gitlabButton.Click += GitlabButton_Click;
            // supportButton
            resources.ApplyResources(supportButton, "supportButton");
            supportButton.Name = "supportButton";
            supportButton.UseVisualStyleBackColor = true;
            supportButton.Click += SupportButton_Click;
            // downloadButton
            resources.ApplyResources(downloadButton, "downloadButton");
            downloadButton.Name = "downloadButton";
            downloadButton.UseVisualStyleBackColor = true;
            downloadButton.Click += DownloadButton_Click;
            // AboutForm
            AcceptButton = closeButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(licenseText);
            Controls.Add(versionLabel);
            Controls.Add(pictureBox);
            Controls.Add(downloadButton);
            Controls.Add(supportButton);
            Controls.Add(gitlabButton);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((ISupportInitialize)pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
