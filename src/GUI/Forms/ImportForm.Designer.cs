using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Forms
{
    internal partial class ImportForm
    {
        private IContainer components;
        private Button cancelButton;
        private Button continueButton;
        private Button backButton;
        private Panel panel;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm));
            cancelButton = new Button();
            continueButton = new Button();
            backButton = new Button();
            panel = new Panel();
            SuspendLayout();
            // cancelButton
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += Cancel;
            // continueButton
            resources.ApplyResources(continueButton, "continueButton");
            continueButton.Name = "continueButton";
            continueButton.UseVisualStyleBackColor = true;
            continueButton.Click += Continue;
            // backButton
            resources.ApplyResources(backButton, "backButton");
            backButton.Name = "backButton";
            backButton.UseVisualStyleBackColor = true;
            backButton.Click += GoBack;
            // panel
            resources.ApplyResources(panel, "panel");
            panel.Name = "panel";
            // ImportForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(panel);
            Controls.Add(cancelButton);
            Controls.Add(backButton);
            Controls.Add(continueButton);
            Name = "ImportForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
