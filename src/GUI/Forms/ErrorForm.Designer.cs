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
        private ColumnHeader column1;
        private ColumnHeader column2;
        private Label label;
        private ColumnHeader column0;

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
            column0 = new ColumnHeader();
            column1 = new ColumnHeader();
            column2 = new ColumnHeader();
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
            listView.Columns.AddRange(new[] { column0, column1, column2 });
            listView.FullRowSelect = true;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            // columns
            resources.ApplyResources(column0, "column0");
            resources.ApplyResources(column1, "column1");
            resources.ApplyResources(column2, "column2");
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
            Name = "ErrorReporter";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }
    }
}
