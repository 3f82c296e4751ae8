using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Forms
{
    internal partial class ErrorForm
    {
        private IContainer components;
        private Button acceptButton;
        private Button cancelButton;
        private Button openFileButton;
        private ListView listView;
        private ColumnHeader lineColumn;
        private ColumnHeader messageColumn;
        private Label label;
        private ColumnHeader fileColumn;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorForm));
            acceptButton = new Button();
            cancelButton = new Button();
            openFileButton = new Button();
            listView = new ListView();
            fileColumn = new ColumnHeader();
            lineColumn = new ColumnHeader();
            messageColumn = new ColumnHeader();
            label = new Label();
            SuspendLayout();
            // acceptButton
            resources.ApplyResources(acceptButton, "acceptButton");
            acceptButton.Name = "acceptButton";
            acceptButton.UseVisualStyleBackColor = true;
            acceptButton.Click += AcceptButton_Click;
            // cancelButton
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            // openFileButton
            resources.ApplyResources(openFileButton, "openFileButton");
            openFileButton.Name = "openFileButton";
            openFileButton.UseVisualStyleBackColor = true;
            openFileButton.Click += OpenFileButton_Click;
            // listView
            resources.ApplyResources(listView, "listView");
            listView.Columns.AddRange(new[] { fileColumn, lineColumn, messageColumn });
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            // columns
            resources.ApplyResources(fileColumn, "fileColumn");
            resources.ApplyResources(lineColumn, "lineColumn");
            resources.ApplyResources(messageColumn, "messageColumn");
            // label
            resources.ApplyResources(label, "label");
            label.Name = "label";
            // ErrorForm
            AcceptButton = acceptButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(label);
            Controls.Add(listView);
            Controls.Add(openFileButton);
            Controls.Add(cancelButton);
            Controls.Add(acceptButton);
            Name = "ErrorForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
