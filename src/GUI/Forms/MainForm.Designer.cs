using System.ComponentModel;
using System.Windows.Forms;

namespace Hofsuite.GUI.Forms
{
    internal partial class MainForm
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem settingsMenu;
        private ToolStripMenuItem masksMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem aboutMenuItem;
        private TabControl tabControl;
        private TabPage terminusPage;
        private TabPage stopPage;
        private TabPage routePage;
        private ListBox terminusList;
        private ListBox stopList;
        private ListBox routeList;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            menuStrip = new MenuStrip();
            fileMenu = new ToolStripMenuItem();
            openMenuItem = new ToolStripMenuItem();
            importMenuItem = new ToolStripMenuItem();
            saveMenuItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            settingsMenu = new ToolStripMenuItem();
            masksMenuItem = new ToolStripMenuItem();
            helpMenu = new ToolStripMenuItem();
            aboutMenuItem = new ToolStripMenuItem();
            tabControl = new TabControl();
            terminusPage = new TabPage();
            stopPage = new TabPage();
            routePage = new TabPage();
            terminusList = new ListBox();
            stopList = new ListBox();
            routeList = new ListBox();
            menuStrip.SuspendLayout();
            tabControl.SuspendLayout();
            terminusPage.SuspendLayout();
            stopPage.SuspendLayout();
            routePage.SuspendLayout();
            SuspendLayout();
            // menuStrip
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, settingsMenu, helpMenu });
            menuStrip.Name = "menuStrip";
            // fileMenu
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] { openMenuItem, importMenuItem, saveMenuItem, exitMenuItem });
            fileMenu.Name = "fileMenu";
            resources.ApplyResources(fileMenu, "fileMenu");
            // openMenuItem
            openMenuItem.Name = "openMenuItem";
            resources.ApplyResources(openMenuItem, "openMenuItem");
            openMenuItem.Click += OpenMenuItem_Click;
            // importMenuItem
            importMenuItem.Name = "importMenuItem";
            resources.ApplyResources(importMenuItem, "importMenuItem");
            importMenuItem.Click += ImportMenuItem_Click;
            // saveMenuItem
            saveMenuItem.Name = "saveMenuItem";
            resources.ApplyResources(saveMenuItem, "saveMenuItem");
            saveMenuItem.Click += SaveMenuItem_Click;
            // exitMenuItem
            exitMenuItem.Name = "exitMenuItem";
            resources.ApplyResources(exitMenuItem, "exitMenuItem");
            exitMenuItem.Click += ExitMenuItem_Click;
            // settingsMenu
            settingsMenu.DropDownItems.AddRange(new ToolStripItem[] { masksMenuItem });
            settingsMenu.Name = "settingsMenu";
            resources.ApplyResources(settingsMenu, "settingsMenu");
            // masksMenuItem
            masksMenuItem.CheckOnClick = true;
            masksMenuItem.Name = "masksMenuItem";
            resources.ApplyResources(masksMenuItem, "masksMenuItem");
            masksMenuItem.Click += MasksMenuItem_Click;
            // helpMenu
            helpMenu.DropDownItems.AddRange(new ToolStripItem[] { aboutMenuItem });
            helpMenu.Name = "helpMenu";
            resources.ApplyResources(helpMenu, "helpMenu");
            // aboutMenuItem
            aboutMenuItem.Name = "aboutMenuItem";
            resources.ApplyResources(aboutMenuItem, "aboutMenuItem");
            aboutMenuItem.Click += AboutMenuItem_Click;
            // tabControl
            tabControl.Controls.Add(terminusPage);
            tabControl.Controls.Add(stopPage);
            tabControl.Controls.Add(routePage);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
            // terminusPage
            terminusPage.Controls.Add(terminusList);
            terminusPage.Name = "terminusPage";
            resources.ApplyResources(terminusPage, "terminusPage");
            terminusPage.UseVisualStyleBackColor = true;
            // stopPage
            stopPage.Controls.Add(stopList);
            stopPage.Name = "stopPage";
            resources.ApplyResources(stopPage, "stopPage");
            stopPage.UseVisualStyleBackColor = true;
            // routePage
            routePage.Controls.Add(routeList);
            routePage.Name = "routePage";
            resources.ApplyResources(routePage, "routePage");
            routePage.UseVisualStyleBackColor = true;
            // terminusList
            terminusList.Dock = DockStyle.Left;
            terminusList.IntegralHeight = false;
            terminusList.Name = "terminusList";
            resources.ApplyResources(terminusList, "terminusList");
            terminusList.SelectedIndexChanged += ItemList_SelectedIndexChanged;
            // stopList
            stopList.Dock = DockStyle.Left;
            stopList.IntegralHeight = false;
            stopList.Name = "stopList";
            resources.ApplyResources(stopList, "stopList");
            stopList.SelectedIndexChanged += ItemList_SelectedIndexChanged;
            // routeList
            routeList.Dock = DockStyle.Fill;
            routeList.IntegralHeight = false;
            routeList.Name = "routeList";
            // MainForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControl);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            FormClosing += MainForm_FormClosing;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            tabControl.ResumeLayout(false);
            terminusPage.ResumeLayout(false);
            stopPage.ResumeLayout(false);
            routePage.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
