/*
 * Shows a two-level tree of favorites loaded from favorites.xml next to the executable: top-level
 * nodes are projects, and their children are files that each carry an external flag and a target
 * language. Toolbar buttons and context menu items are bound to shared actions. Their Execute
 * handlers add or remove nodes, or raise OpenProject or OpenSilent once for each file involved.
 * Selecting a node enables the actions and syncs the language list, and every edit sets a modified
 * flag. On closing, the window position and size go into the settings, and the whole tree is
 * rewritten to the XML file only when something changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Localize.Net.Utils;
using System.IO;
using System.Diagnostics;

namespace Localize.Net
{

    /// <summary>
    /// FavoriteForm keeps favorite projects in projectTreeView, each a group of lang files from a dll or
    /// resource file with their target languages, to open and handle them from here.
    /// </summary>    
    internal class FavoriteForm : Form
    {
        private System.Windows.Forms.FlowLayoutPanel bottomPanel;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton runButton;
        private System.Windows.Forms.ToolStripButton removeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton addProjectButton;
        private System.Windows.Forms.ToolStripButton addFileButton;
        private ActionList.ActionList actionList;
        private ActionList.Action actionAddProject;
        private ActionList.Action actionAddFile;
        private ActionList.Action actionOpen;
        private ActionList.Action actionRun;
        private ActionList.Action actionRemove;
        private System.Windows.Forms.Panel setupPanel;
        private System.Windows.Forms.TreeView projectTreeView;
        private System.Windows.Forms.ListBox languageList;
        private System.Windows.Forms.BindingSource langListBindingSource;
        private System.Windows.Forms.OpenFileDialog openResFile;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem addProjectItem;
        private System.Windows.Forms.ToolStripMenuItem addFileItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openItem;
        private System.Windows.Forms.ToolStripMenuItem runItem;
        private System.Windows.Forms.ToolStripMenuItem removeItem;
        private System.Windows.Forms.Label languageLabel;

        /// <summary>
        /// Gets or sets the event of opening the lang file projectName with the target lang language.
        /// </summary>
        public event EventOpenProject OpenProject;
        public event EventOpenSilent OpenSilent;
        private IContainer components = null;
        /// <summary>
        /// Set by adding a project or file, removing a node, or changing a file's language;
        /// FormClosing reads it to decide whether favorites.xml is rewritten.
        /// </summary>
        private bool modified = false;
        private string favoriteFile = "";
        /// <summary>
        /// True while AfterSelect pushes the selected node's language into languageList, so the
        /// resulting SelectedValueChanged is not taken as a user edit.
        /// </summary>
        private bool afterSelect = false;

        /// <summary>
        /// Constructor of FavoriteForm.
        /// </summary>
        public FavoriteForm()
        {
            InitializeComponent();
            // Each action is bound to both a toolbar button and a context menu item through
            // SetAction, so one handler serves both.
            actionAddProject.Execute += new EventHandler(actionAddProject_Execute); 
            actionAddFile.Execute += new EventHandler(actionAddFile_Execute); 
            actionOpen.Execute += new EventHandler(actionOpen_Execute); 
            actionRun.Execute += new EventHandler(actionRun_Execute); 
            actionRemove.Execute += new EventHandler(actionRemove_Execute); 

            // The favorites file lives beside the executable; if it does not exist yet, the tree
            // starts empty and the file is first written on a closing after a change.
            favoriteFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "favorites.xml");
            // Fill favorite treeView with data from the favorites.xml file.
            if (File.Exists(favoriteFile))
            {
                FavoriteSet fset = new FavoriteSet();
                fset.ReadXml(favoriteFile, System.Data.XmlReadMode.Auto);
                foreach (FavoriteSet.ProjectRow pRow in fset.Project)
                {
                    FavoriteNode pn = new FavoriteNode(pRow.Favorite);
                    projectTreeView.Nodes.Add(pn);
                    foreach (FavoriteSet.FileRow fRow in pRow.GetFileRows())
                    {
                        // File nodes are rebuilt from the stored file name, external flag and
                        // language, under the project row they belong to.
                        pn.Nodes.Add(new FavoriteNode(fRow.FileName, fRow.External, fRow.Language));                         
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoriteForm));
            this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addProjectButton = new System.Windows.Forms.ToolStripButton();
            this.addFileButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.runButton = new System.Windows.Forms.ToolStripButton();
            this.removeButton = new System.Windows.Forms.ToolStripButton();
            this.actionList = new ActionList.ActionList(this.components);
            this.actionAddProject = new ActionList.Action(this.components);
            this.actionAddFile = new ActionList.Action(this.components);
            this.actionOpen = new ActionList.Action(this.components);
            this.actionRun = new ActionList.Action(this.components);
            this.actionRemove = new ActionList.Action(this.components);
            this.addProjectItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.languageLabel = new System.Windows.Forms.Label();
            this.languageList = new System.Windows.Forms.ListBox();
            this.langListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.projectTreeView = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openResFile = new System.Windows.Forms.OpenFileDialog();
            this.bottomPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.setupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.langListBindingSource)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cancelBtn);
            this.bottomPanel.Controls.Add(this.okBtn);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProjectButton,
            this.addFileButton,
            this.toolStripSeparator1,
            this.openButton,
            this.runButton,
            this.removeButton});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // addProjectButton
            // 
            this.actionList.SetAction(this.addProjectButton, this.actionAddProject);
            this.addProjectButton.Image = global::Localize.Net.Properties.Resources.NewDocument;
            resources.ApplyResources(this.addProjectButton, "addProjectButton");
            this.addProjectButton.Name = "addProjectButton";
            // 
            // addFileButton
            // 
            this.actionList.SetAction(this.addFileButton, this.actionAddFile);
            resources.ApplyResources(this.addFileButton, "addFileButton");
            this.addFileButton.Image = global::Localize.Net.Properties.Resources.Import;
            this.addFileButton.Name = "addFileButton";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // openButton
            // 
            this.actionList.SetAction(this.openButton, this.actionOpen);
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.Image = global::Localize.Net.Properties.Resources.openHS;
            this.openButton.Name = "openButton";
            // 
            // runButton
            // 
            this.actionList.SetAction(this.runButton, this.actionRun);
            resources.ApplyResources(this.runButton, "runButton");
            this.runButton.Image = global::Localize.Net.Properties.Resources.Run;
            this.runButton.Name = "runButton";
            // 
            // removeButton
            // 
            this.actionList.SetAction(this.removeButton, this.actionRemove);
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Image = global::Localize.Net.Properties.Resources.DeleteFolder;
            this.removeButton.Name = "removeButton";
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new ActionList.Action[] {
            this.actionAddProject,
            this.actionAddFile,
            this.actionOpen,
            this.actionRun,
            this.actionRemove});
            this.actionList.Tag = null;
            // 
            // actionAddProject
            // 
            this.actionAddProject.Checked = false;
            this.actionAddProject.Enabled = true;
            this.actionAddProject.Image = global::Localize.Net.Properties.Resources.NewDocument;
            resources.ApplyResources(this.actionAddProject, "actionAddProject");
            this.actionAddProject.RightRun = true;
            this.actionAddProject.RightVisible = true;
            this.actionAddProject.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.actionAddProject.Tag = null;
            this.actionAddProject.Visible = true;
            // 
            // actionAddFile
            // 
            this.actionAddFile.Checked = false;
            this.actionAddFile.Enabled = false;
            this.actionAddFile.Image = global::Localize.Net.Properties.Resources.Import;
            resources.ApplyResources(this.actionAddFile, "actionAddFile");
            this.actionAddFile.RightRun = true;
            this.actionAddFile.RightVisible = true;
            this.actionAddFile.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.actionAddFile.Tag = null;
            this.actionAddFile.Visible = true;
            // 
            // actionOpen
            // 
            this.actionOpen.Checked = false;
            this.actionOpen.Enabled = false;
            this.actionOpen.Image = global::Localize.Net.Properties.Resources.openHS;
            resources.ApplyResources(this.actionOpen, "actionOpen");
            this.actionOpen.RightRun = true;
            this.actionOpen.RightVisible = true;
            this.actionOpen.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.actionOpen.Tag = null;
            this.actionOpen.Visible = true;
            // 
            // actionRun
            // 
            this.actionRun.Checked = false;
            this.actionRun.Enabled = false;
            this.actionRun.Image = global::Localize.Net.Properties.Resources.Run;
            resources.ApplyResources(this.actionRun, "actionRun");
            this.actionRun.RightRun = true;
            this.actionRun.RightVisible = true;
            this.actionRun.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.actionRun.Tag = null;
            this.actionRun.Visible = true;
            // 
            // actionRemove
            // 
            this.actionRemove.Checked = false;
            this.actionRemove.Enabled = false;
            this.actionRemove.Image = global::Localize.Net.Properties.Resources.DeleteFolder;
            resources.ApplyResources(this.actionRemove, "actionRemove");
            this.actionRemove.RightRun = true;
            this.actionRemove.RightVisible = true;
            this.actionRemove.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.actionRemove.Tag = null;
            this.actionRemove.Visible = true;
            // 
            // addProjectItem
            // 
            this.actionList.SetAction(this.addProjectItem, this.actionAddProject);
            this.addProjectItem.Image = global::Localize.Net.Properties.Resources.NewDocument;
            resources.ApplyResources(this.addProjectItem, "addProjectItem");
            this.addProjectItem.Name = "addProjectItem";
            // 
            // addFileItem
            // 
            this.actionList.SetAction(this.addFileItem, this.actionAddFile);
            resources.ApplyResources(this.addFileItem, "addFileItem");
            this.addFileItem.Image = global::Localize.Net.Properties.Resources.Import;
            this.addFileItem.Name = "addFileItem";
            // 
            // openItem
            // 
            this.actionList.SetAction(this.openItem, this.actionOpen);
            resources.ApplyResources(this.openItem, "openItem");
            this.openItem.Image = global::Localize.Net.Properties.Resources.openHS;
            this.openItem.Name = "openItem";
            // 
            // runItem
            // 
            this.actionList.SetAction(this.runItem, this.actionRun);
            resources.ApplyResources(this.runItem, "runItem");
            this.runItem.Image = global::Localize.Net.Properties.Resources.Run;
            this.runItem.Name = "runItem";
            // 
            // removeItem
            // 
            this.actionList.SetAction(this.removeItem, this.actionRemove);
            resources.ApplyResources(this.removeItem, "removeItem");
            this.removeItem.Image = global::Localize.Net.Properties.Resources.DeleteFolder;
            this.removeItem.Name = "removeItem";
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.languageLabel);
            this.setupPanel.Controls.Add(this.languageList);
            resources.ApplyResources(this.setupPanel, "setupPanel");
            this.setupPanel.Name = "setupPanel";
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "languageLabel");
            this.languageLabel.Name = "languageLabel";
            // 
            // languageList
            // 
            resources.ApplyResources(this.languageList, "languageList");
            this.languageList.DataSource = this.langListBindingSource;
            this.languageList.DisplayMember = "Name";
            this.languageList.FormattingEnabled = true;
            this.languageList.Name = "languageList";
            this.languageList.ValueMember = "Name";
            this.languageList.SelectedValueChanged += new System.EventHandler(this.languageList_SelectedValueChanged);
            // 
            // langListBindingSource
            // 
            this.langListBindingSource.DataSource = typeof(LangList);
            // 
            // projectTreeView
            // 
            this.projectTreeView.ContextMenuStrip = this.contextMenu;
            resources.ApplyResources(this.projectTreeView, "projectTreeView");
            this.projectTreeView.Name = "projectTreeView";
            this.projectTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.projectTreeView_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProjectItem,
            this.addFileItem,
            this.toolStripMenuItem1,
            this.openItem,
            this.runItem,
            this.removeItem});
            this.contextMenu.Name = "contextMenu";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // openResFile
            // 
            resources.ApplyResources(this.openResFile, "openResFile");
            this.openResFile.RestoreDirectory = true;
            // 
            // FavoriteForm
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.projectTreeView);
            this.Controls.Add(this.setupPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.bottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FavoriteForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FavoriteForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FavoriteForm_FormClosing);
            this.bottomPanel.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.setupPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.langListBindingSource)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private void FavoriteForm_Load(object sender, EventArgs e)
        {
            Location = Properties.Settings.Default.FavoriteLocation;
            Size = Properties.Settings.Default.FavoriteSize;
            // An empty location means no saved position; centre the window on the primary screen
            // instead. A window saved at exactly (0,0) also counts as empty and gets centred.
            if (Location.IsEmpty)
            {
                // Centres the saved size in the primary working area; for example, a 1920x1040
                // area and a 600x400 window give a position of (660, 320).
                SetBounds((Screen.PrimaryScreen.WorkingArea.Width-Size.Width)/2, (Screen.PrimaryScreen.WorkingArea.Height-Size.Height)/2, Size.Width, Size.Height);
            }
            // The designer typed the binding source with LangList only for its member layout; the
            // real language data is attached here at load time.
            langListBindingSource.DataSource = LangList.LanguageSource;
        }

        private void FavoriteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.FavoriteLocation = Location;
            Properties.Settings.Default.FavoriteSize = Size;

            // If something has been modified, make a new dataset and save it to the file favorites.xml.
            if (modified)
            {
                // A fresh dataset is built from the tree so that removed nodes disappear, and
                // WriteXml replaces the whole file.
                FavoriteSet fset = new FavoriteSet();
                foreach (FavoriteNode pn in projectTreeView.Nodes)
                {
                    FavoriteSet.ProjectRow pRow = fset.Project.NewProjectRow();
                    pRow.Favorite = pn.Text;
                    // The project row must be in the table before file rows reference it as their
                    // parent.
                    fset.Project.AddProjectRow(pRow);
                    foreach (FavoriteNode fn in pn.Nodes)
                    {
                        fset.File.AddFileRow(pRow, fn.Text, fn.External, fn.TargetLanguage);
                    }
                }
                fset.WriteXml(favoriteFile);
            }
        }

        // Eventhandlers for the actions.
        private void actionAddProject_Execute(object sender, EventArgs e)
        {
            SingleTextEdit ste = new SingleTextEdit();
            if (ste.ShowDialog(this) == DialogResult.OK)
            {
                // Cancelling the dialog or entering an empty name adds nothing and leaves the
                // modified flag unchanged.
                if (ste.Result.Length > 0)
                {
                    projectTreeView.Nodes.Add(new FavoriteNode(ste.Result));
                    modified = true;
                }
            }
            // Disposed only after Result has been read.
            ste.Dispose();
        }

        private void actionAddFile_Execute(object sender, EventArgs e)
        {
            FavoriteNode sn = (FavoriteNode)projectTreeView.SelectedNode;
            if (sn != null)
            {
                // With a file selected, the new file goes into that file's project.
                if (!sn.IsRoot) sn = (FavoriteNode)sn.Parent;
                if (openResFile.ShowDialog() == DialogResult.OK)
                {
                    // Add file to project.
                    FavoriteNode fn = new FavoriteNode(openResFile.FileName, true, "en");
                    // A new file starts as external with target language "en"; the user can change
                    // the language afterwards in languageList.
                    sn.Nodes.Add(fn);
                    sn.Expand();
                    // Selecting the new node fires AfterSelect, which enables the actions and
                    // shows its language.
                    projectTreeView.SelectedNode = fn;
                    modified = true;
                }
            }
        }

        private void actionOpen_Execute(object sender, EventArgs e)
        {
            // With no subscriber, opening does nothing.
            if (OpenProject != null)
            {
                FavoriteNode fn = (FavoriteNode)projectTreeView.SelectedNode;
                if (fn != null)
                {
                    if (fn.IsRoot)
                    {
                        // A project node opens each of its files in tree order; a project with no
                        // files raises nothing.
                        foreach (FavoriteNode n in fn.Nodes) OpenProject(n.Text, n.TargetLanguage);
                    }
                    else OpenProject(fn.Text, fn.TargetLanguage);
                }
            }
        }

        // Silent opens the item. Invokes no UI.
        private void actionRun_Execute(object sender, EventArgs e)
        {
            if (OpenSilent != null)
            {
                FavoriteNode fn = (FavoriteNode)projectTreeView.SelectedNode;
                if (fn != null)
                {
                    if (fn.IsRoot)
                    {
                        // Same fan-out as opening, but it also passes each file's external flag.
                        foreach (FavoriteNode n in fn.Nodes) OpenSilent(n.Text, n.TargetLanguage, n.External);
                    }
                    else OpenSilent(fn.Text, fn.TargetLanguage, fn.External);
                }
            }
        }

        private void actionRemove_Execute(object sender, EventArgs e)
        {
            FavoriteNode fn = (FavoriteNode)projectTreeView.SelectedNode;
            if (fn != null)
            {
                // Removing a project also drops all of its file nodes, since they are its
                // children.
                fn.Remove();
                modified = true;
            }
        }
        // Updates and changing from one node to another.
        private void projectTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FavoriteNode fn = (FavoriteNode)projectTreeView.SelectedNode;
            if (fn != null)  Trace.WriteLine(fn.Text);
            // The designer enables only add-project at start; the other actions follow whether a
            // node is selected.
            actionAddFile.Enabled = (fn != null);
            actionOpen.Enabled = (fn != null);
            actionRun.Enabled = (fn != null);
            actionRemove.Enabled = (fn != null);
            if (fn != null)
            {
                afterSelect = true;
                // Only file nodes carry a language, so the language panel is disabled for project
                // nodes.
                setupPanel.Enabled = !fn.IsRoot;
                languageList.SelectedValue = fn.TargetLanguage;
                afterSelect = false;
            }
        }

        // Updates the target language if a node is selected.
        private void languageList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (afterSelect) return;
            FavoriteNode fn = (FavoriteNode)projectTreeView.SelectedNode;
            if ((fn != null) && !fn.IsRoot)
            {
                // The node is marked modified only when the chosen language actually differs from
                // the stored one.
                if (fn.TargetLanguage.CompareTo((string)languageList.SelectedValue) != 0)
                {
                    fn.TargetLanguage = (string)languageList.SelectedValue;
                    modified = true;
                }
            }
        }
    }
}
