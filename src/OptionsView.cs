/*
 * Shows two tabs of translation settings, one global and one for a project, each read from and
 * written to the OptionsDataset of an OptionSets object. The GlobalOptions and ProjectOptions
 * setters rebind the checkboxes, text boxes and the Ignored and Designated grids to that object's
 * OptionsData. They also keep its first MainOptions row, which the CheckedChanged and TextChanged
 * handlers then update. Grid rows are added, renamed and removed through twelve ActionList
 * actions, each wired to a context menu item and a toolbar button, and each ends by accepting the
 * changes of the table it touched. Leaving a tab calls Save on the matching OptionSets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Localize.Net.Utils;

namespace Localize.Net
{
    /// <summary>
    /// Until ProjectOptions gets a value, the project tab's settings panel stays hidden and the
    /// project handlers write nothing.
    /// </summary>
    internal class OptionsView : UserControl
    {
        /// <summary>
        /// Disposes the designer's component container. It owns the two BindingSources, the four
        /// context menus, the ActionList and its actions, since each was created with it. Child
        /// controls are disposed by the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsView));
            this.optionsTab = new System.Windows.Forms.TabControl();
            this.globalOptionsTab = new System.Windows.Forms.TabPage();
            this.globalOptionsSplit = new System.Windows.Forms.SplitContainer();
            this.globalAutoTranslBox = new System.Windows.Forms.CheckBox();
            this.bindingGlobal = new System.Windows.Forms.BindingSource(this.components);
            this.globalData = new Localize.Net.Utils.OptionsDataset();
            this.emptyLinesBox = new System.Windows.Forms.CheckBox();
            this.globalGridSplit = new System.Windows.Forms.SplitContainer();
            this.ignoredGrid = new System.Windows.Forms.DataGridView();
            this.iActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iPositionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.globalIgnoredMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inserItemGI = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemGI = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemGI = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoredStrip = new System.Windows.Forms.ToolStrip();
            this.insertIgnoredBtn = new System.Windows.Forms.ToolStripButton();
            this.deleteIgnoredBtn = new System.Windows.Forms.ToolStripButton();
            this.editIgnoredBtn = new System.Windows.Forms.ToolStripButton();
            this.designGrid = new System.Windows.Forms.DataGridView();
            this.dActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.globalDesignMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertItemGD = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemGD = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemGD = new System.Windows.Forms.ToolStripMenuItem();
            this.designStrip = new System.Windows.Forms.ToolStrip();
            this.insertDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.deleteDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.editDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.projectOptionsTab = new System.Windows.Forms.TabPage();
            this.projectOptionsSplit = new System.Windows.Forms.SplitContainer();
            this.directoryGroup = new System.Windows.Forms.GroupBox();
            this.directoryBtn = new System.Windows.Forms.Button();
            this.directoryEdit = new System.Windows.Forms.TextBox();
            this.bindingProject = new System.Windows.Forms.BindingSource(this.components);
            this.projectData = new Localize.Net.Utils.OptionsDataset();
            this.dictionaryGroup = new System.Windows.Forms.GroupBox();
            this.dictAssemblyEdit = new System.Windows.Forms.TextBox();
            this.dictAssemblyLabel = new System.Windows.Forms.Label();
            this.dictChangeBtn = new System.Windows.Forms.Button();
            this.dictNameEdit = new System.Windows.Forms.TextBox();
            this.dictNameLabel = new System.Windows.Forms.Label();
            this.dictClassEdit = new System.Windows.Forms.TextBox();
            this.dictClassLabel = new System.Windows.Forms.Label();
            this.designatedBox = new System.Windows.Forms.CheckBox();
            this.ignoredBox = new System.Windows.Forms.CheckBox();
            this.autoTranslBox = new System.Windows.Forms.CheckBox();
            this.emptyBox = new System.Windows.Forms.CheckBox();
            this.projectGridSplit = new System.Windows.Forms.SplitContainer();
            this.projectIgnoredGrid = new System.Windows.Forms.DataGridView();
            this.prjiActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prjiPositionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prjiTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.projectIgnoredMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertItemPI = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemPI = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemPI = new System.Windows.Forms.ToolStripMenuItem();
            this.projectIgnoredStrip = new System.Windows.Forms.ToolStrip();
            this.projectInsIgnBtn = new System.Windows.Forms.ToolStripButton();
            this.projectDelIgnBtn = new System.Windows.Forms.ToolStripButton();
            this.projectEditIgnBtn = new System.Windows.Forms.ToolStripButton();
            this.projectDesignGrid = new System.Windows.Forms.DataGridView();
            this.prjdActiveDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.prjdTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.projectDesingMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertItemPD = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemPD = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemPD = new System.Windows.Forms.ToolStripMenuItem();
            this.projectDesignStrip = new System.Windows.Forms.ToolStrip();
            this.projectInsDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.projectDelDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.projectEditDesignBtn = new System.Windows.Forms.ToolStripButton();
            this.actionList = new ActionList.ActionList(this.components);
            this.actionInsertGI = new ActionList.Action(this.components);
            this.actionDeleteGI = new ActionList.Action(this.components);
            this.actionEditGI = new ActionList.Action(this.components);
            this.actionInsertGD = new ActionList.Action(this.components);
            this.actionDeleteGD = new ActionList.Action(this.components);
            this.actionEditGD = new ActionList.Action(this.components);
            this.actionInsertPI = new ActionList.Action(this.components);
            this.actionDeletePI = new ActionList.Action(this.components);
            this.actionEditPI = new ActionList.Action(this.components);
            this.actionInsertPD = new ActionList.Action(this.components);
            this.actionDeletePD = new ActionList.Action(this.components);
            this.actionEditPD = new ActionList.Action(this.components);
            this.optionsTab.SuspendLayout();
            this.globalOptionsTab.SuspendLayout();
            this.globalOptionsSplit.Panel1.SuspendLayout();
            this.globalOptionsSplit.Panel2.SuspendLayout();
            this.globalOptionsSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalData)).BeginInit();
            this.globalGridSplit.Panel1.SuspendLayout();
            this.globalGridSplit.Panel2.SuspendLayout();
            this.globalGridSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGrid)).BeginInit();
            this.globalIgnoredMenu.SuspendLayout();
            this.ignoredStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designGrid)).BeginInit();
            this.globalDesignMenu.SuspendLayout();
            this.designStrip.SuspendLayout();
            this.projectOptionsTab.SuspendLayout();
            this.projectOptionsSplit.Panel1.SuspendLayout();
            this.projectOptionsSplit.Panel2.SuspendLayout();
            this.projectOptionsSplit.SuspendLayout();
            this.directoryGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectData)).BeginInit();
            this.dictionaryGroup.SuspendLayout();
            this.projectGridSplit.Panel1.SuspendLayout();
            this.projectGridSplit.Panel2.SuspendLayout();
            this.projectGridSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectIgnoredGrid)).BeginInit();
            this.projectIgnoredMenu.SuspendLayout();
            this.projectIgnoredStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectDesignGrid)).BeginInit();
            this.projectDesingMenu.SuspendLayout();
            this.projectDesignStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsTab
            // 
            this.optionsTab.Controls.Add(this.globalOptionsTab);
            this.optionsTab.Controls.Add(this.projectOptionsTab);
            resources.ApplyResources(this.optionsTab, "optionsTab");
            this.optionsTab.Multiline = true;
            this.optionsTab.Name = "optionsTab";
            this.optionsTab.SelectedIndex = 0;
            // 
            // globalOptionsTab
            // 
            this.globalOptionsTab.BackColor = System.Drawing.SystemColors.Control;
            this.globalOptionsTab.Controls.Add(this.globalOptionsSplit);
            resources.ApplyResources(this.globalOptionsTab, "globalOptionsTab");
            this.globalOptionsTab.Name = "globalOptionsTab";
            this.globalOptionsTab.Leave += new System.EventHandler(this.globalOptionsTab_Leave);
            // 
            // globalOptionsSplit
            // 
            this.globalOptionsSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.globalOptionsSplit, "globalOptionsSplit");
            this.globalOptionsSplit.Name = "globalOptionsSplit";
            // 
            // globalOptionsSplit.Panel1
            // 
            this.globalOptionsSplit.Panel1.Controls.Add(this.globalAutoTranslBox);
            this.globalOptionsSplit.Panel1.Controls.Add(this.emptyLinesBox);
            // 
            // globalOptionsSplit.Panel2
            // 
            this.globalOptionsSplit.Panel2.Controls.Add(this.globalGridSplit);
            // 
            // globalAutoTranslBox
            // 
            resources.ApplyResources(this.globalAutoTranslBox, "globalAutoTranslBox");
            this.globalAutoTranslBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingGlobal, "AutoTransl", true));
            this.globalAutoTranslBox.Name = "globalAutoTranslBox";
            this.globalAutoTranslBox.CheckedChanged += new System.EventHandler(this.globalAutoTranslBox_CheckedChanged);
            // 
            // bindingGlobal
            // 
            this.bindingGlobal.DataMember = "MainOptions";
            this.bindingGlobal.DataSource = this.globalData;
            // 
            // globalData
            // 
            this.globalData.DataSetName = "OptionsDataset";
            this.globalData.Locale = new System.Globalization.CultureInfo("");
            this.globalData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // emptyLinesBox
            // 
            resources.ApplyResources(this.emptyLinesBox, "emptyLinesBox");
            this.emptyLinesBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingGlobal, "EmptyLines", true));
            this.emptyLinesBox.Name = "emptyLinesBox";
            this.emptyLinesBox.CheckedChanged += new System.EventHandler(this.emptyLinesBox_CheckedChanged);
            // 
            // globalGridSplit
            // 
            this.globalGridSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.globalGridSplit, "globalGridSplit");
            this.globalGridSplit.Name = "globalGridSplit";
            // 
            // globalGridSplit.Panel1
            // 
            this.globalGridSplit.Panel1.Controls.Add(this.ignoredGrid);
            this.globalGridSplit.Panel1.Controls.Add(this.ignoredStrip);
            // 
            // globalGridSplit.Panel2
            // 
            this.globalGridSplit.Panel2.Controls.Add(this.designGrid);
            this.globalGridSplit.Panel2.Controls.Add(this.designStrip);
            // 
            // ignoredGrid
            // 
            this.ignoredGrid.AllowUserToAddRows = false;
            this.ignoredGrid.AllowUserToDeleteRows = false;
            this.ignoredGrid.AutoGenerateColumns = false;
            this.ignoredGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ignoredGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ignoredGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ignoredGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iActiveDataGridViewCheckBoxColumn,
            this.iPositionDataGridViewCheckBoxColumn,
            this.iTextDataGridViewTextBoxColumn});
            this.ignoredGrid.ContextMenuStrip = this.globalIgnoredMenu;
            this.ignoredGrid.DataMember = "Ignored";
            this.ignoredGrid.DataSource = this.globalData;
            resources.ApplyResources(this.ignoredGrid, "ignoredGrid");
            this.ignoredGrid.Name = "ignoredGrid";
            // 
            // iActiveDataGridViewCheckBoxColumn
            // 
            this.iActiveDataGridViewCheckBoxColumn.DataPropertyName = "iActive";
            resources.ApplyResources(this.iActiveDataGridViewCheckBoxColumn, "iActiveDataGridViewCheckBoxColumn");
            this.iActiveDataGridViewCheckBoxColumn.Name = "iActiveDataGridViewCheckBoxColumn";
            // 
            // iPositionDataGridViewCheckBoxColumn
            // 
            this.iPositionDataGridViewCheckBoxColumn.DataPropertyName = "iPosition";
            resources.ApplyResources(this.iPositionDataGridViewCheckBoxColumn, "iPositionDataGridViewCheckBoxColumn");
            this.iPositionDataGridViewCheckBoxColumn.Name = "iPositionDataGridViewCheckBoxColumn";
            // 
            // iTextDataGridViewTextBoxColumn
            // 
            this.iTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.iTextDataGridViewTextBoxColumn.DataPropertyName = "iText";
            resources.ApplyResources(this.iTextDataGridViewTextBoxColumn, "iTextDataGridViewTextBoxColumn");
            this.iTextDataGridViewTextBoxColumn.Name = "iTextDataGridViewTextBoxColumn";
            this.iTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // globalIgnoredMenu
            // 
            this.globalIgnoredMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inserItemGI,
            this.deleteItemGI,
            this.editItemGI});
            this.globalIgnoredMenu.Name = "globalIgnoredMenu";
            resources.ApplyResources(this.globalIgnoredMenu, "globalIgnoredMenu");
            // 
            // inserItemGI
            // 
            this.actionList.SetAction(this.inserItemGI, this.actionInsertGI);
            resources.ApplyResources(this.inserItemGI, "inserItemGI");
            this.inserItemGI.Name = "inserItemGI";
            // 
            // deleteItemGI
            // 
            this.actionList.SetAction(this.deleteItemGI, this.actionDeleteGI);
            resources.ApplyResources(this.deleteItemGI, "deleteItemGI");
            this.deleteItemGI.Name = "deleteItemGI";
            // 
            // editItemGI
            // 
            this.actionList.SetAction(this.editItemGI, this.actionEditGI);
            resources.ApplyResources(this.editItemGI, "editItemGI");
            this.editItemGI.Name = "editItemGI";
            // 
            // ignoredStrip
            // 
            this.ignoredStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ignoredStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertIgnoredBtn,
            this.deleteIgnoredBtn,
            this.editIgnoredBtn});
            resources.ApplyResources(this.ignoredStrip, "ignoredStrip");
            this.ignoredStrip.Name = "ignoredStrip";
            // 
            // insertIgnoredBtn
            // 
            this.actionList.SetAction(this.insertIgnoredBtn, this.actionInsertGI);
            resources.ApplyResources(this.insertIgnoredBtn, "insertIgnoredBtn");
            this.insertIgnoredBtn.Name = "insertIgnoredBtn";
            // 
            // deleteIgnoredBtn
            // 
            this.actionList.SetAction(this.deleteIgnoredBtn, this.actionDeleteGI);
            resources.ApplyResources(this.deleteIgnoredBtn, "deleteIgnoredBtn");
            this.deleteIgnoredBtn.Name = "deleteIgnoredBtn";
            // 
            // editIgnoredBtn
            // 
            this.actionList.SetAction(this.editIgnoredBtn, this.actionEditGI);
            resources.ApplyResources(this.editIgnoredBtn, "editIgnoredBtn");
            this.editIgnoredBtn.Name = "editIgnoredBtn";
            // 
            // designGrid
            // 
            this.designGrid.AllowUserToAddRows = false;
            this.designGrid.AllowUserToDeleteRows = false;
            this.designGrid.AutoGenerateColumns = false;
            this.designGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.designGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.designGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.designGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dActiveDataGridViewCheckBoxColumn,
            this.dTextDataGridViewTextBoxColumn});
            this.designGrid.ContextMenuStrip = this.globalDesignMenu;
            this.designGrid.DataMember = "Designated";
            this.designGrid.DataSource = this.globalData;
            resources.ApplyResources(this.designGrid, "designGrid");
            this.designGrid.Name = "designGrid";
            // 
            // dActiveDataGridViewCheckBoxColumn
            // 
            this.dActiveDataGridViewCheckBoxColumn.DataPropertyName = "dActive";
            resources.ApplyResources(this.dActiveDataGridViewCheckBoxColumn, "dActiveDataGridViewCheckBoxColumn");
            this.dActiveDataGridViewCheckBoxColumn.Name = "dActiveDataGridViewCheckBoxColumn";
            this.dActiveDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // dTextDataGridViewTextBoxColumn
            // 
            this.dTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dTextDataGridViewTextBoxColumn.DataPropertyName = "dText";
            resources.ApplyResources(this.dTextDataGridViewTextBoxColumn, "dTextDataGridViewTextBoxColumn");
            this.dTextDataGridViewTextBoxColumn.Name = "dTextDataGridViewTextBoxColumn";
            this.dTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // globalDesignMenu
            // 
            this.globalDesignMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertItemGD,
            this.deleteItemGD,
            this.editItemGD});
            this.globalDesignMenu.Name = "globalDesignMenu";
            resources.ApplyResources(this.globalDesignMenu, "globalDesignMenu");
            // 
            // insertItemGD
            // 
            this.actionList.SetAction(this.insertItemGD, this.actionInsertGD);
            resources.ApplyResources(this.insertItemGD, "insertItemGD");
            this.insertItemGD.Name = "insertItemGD";
            // 
            // deleteItemGD
            // 
            this.actionList.SetAction(this.deleteItemGD, this.actionDeleteGD);
            resources.ApplyResources(this.deleteItemGD, "deleteItemGD");
            this.deleteItemGD.Name = "deleteItemGD";
            // 
            // editItemGD
            // 
            this.actionList.SetAction(this.editItemGD, this.actionEditGD);
            resources.ApplyResources(this.editItemGD, "editItemGD");
            this.editItemGD.Name = "editItemGD";
            // 
            // designStrip
            // 
            this.designStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.designStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertDesignBtn,
            this.deleteDesignBtn,
            this.editDesignBtn});
            resources.ApplyResources(this.designStrip, "designStrip");
            this.designStrip.Name = "designStrip";
            // 
            // insertDesignBtn
            // 
            this.actionList.SetAction(this.insertDesignBtn, this.actionInsertGD);
            resources.ApplyResources(this.insertDesignBtn, "insertDesignBtn");
            this.insertDesignBtn.Name = "insertDesignBtn";
            // 
            // deleteDesignBtn
            // 
            this.actionList.SetAction(this.deleteDesignBtn, this.actionDeleteGD);
            resources.ApplyResources(this.deleteDesignBtn, "deleteDesignBtn");
            this.deleteDesignBtn.Name = "deleteDesignBtn";
            // 
            // editDesignBtn
            // 
            this.actionList.SetAction(this.editDesignBtn, this.actionEditGD);
            resources.ApplyResources(this.editDesignBtn, "editDesignBtn");
            this.editDesignBtn.Name = "editDesignBtn";
            // 
            // projectOptionsTab
            // 
            this.projectOptionsTab.BackColor = System.Drawing.SystemColors.Control;
            this.projectOptionsTab.Controls.Add(this.projectOptionsSplit);
            resources.ApplyResources(this.projectOptionsTab, "projectOptionsTab");
            this.projectOptionsTab.Name = "projectOptionsTab";
            this.projectOptionsTab.Leave += new System.EventHandler(this.projectOptionsTab_Leave);
            // 
            // projectOptionsSplit
            // 
            this.projectOptionsSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.projectOptionsSplit, "projectOptionsSplit");
            this.projectOptionsSplit.Name = "projectOptionsSplit";
            // 
            // projectOptionsSplit.Panel1
            // 
            this.projectOptionsSplit.Panel1.Controls.Add(this.directoryGroup);
            this.projectOptionsSplit.Panel1.Controls.Add(this.dictionaryGroup);
            this.projectOptionsSplit.Panel1.Controls.Add(this.designatedBox);
            this.projectOptionsSplit.Panel1.Controls.Add(this.ignoredBox);
            this.projectOptionsSplit.Panel1.Controls.Add(this.autoTranslBox);
            this.projectOptionsSplit.Panel1.Controls.Add(this.emptyBox);
            // 
            // projectOptionsSplit.Panel2
            // 
            this.projectOptionsSplit.Panel2.Controls.Add(this.projectGridSplit);
            // 
            // directoryGroup
            // 
            resources.ApplyResources(this.directoryGroup, "directoryGroup");
            this.directoryGroup.Controls.Add(this.directoryBtn);
            this.directoryGroup.Controls.Add(this.directoryEdit);
            this.directoryGroup.Name = "directoryGroup";
            this.directoryGroup.TabStop = false;
            // 
            // directoryBtn
            // 
            resources.ApplyResources(this.directoryBtn, "directoryBtn");
            this.directoryBtn.Name = "directoryBtn";
            this.directoryBtn.Click += new System.EventHandler(this.directoryBtn_Click);
            // 
            // directoryEdit
            // 
            resources.ApplyResources(this.directoryEdit, "directoryEdit");
            this.directoryEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingProject, "Directory", true));
            this.directoryEdit.Name = "directoryEdit";
            this.directoryEdit.TextChanged += new System.EventHandler(this.directoryEdit_TextChanged);
            // 
            // bindingProject
            // 
            this.bindingProject.DataMember = "MainOptions";
            this.bindingProject.DataSource = this.projectData;
            // 
            // projectData
            // 
            this.projectData.DataSetName = "OptionsDataset";
            this.projectData.Locale = new System.Globalization.CultureInfo("");
            this.projectData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dictionaryGroup
            // 
            resources.ApplyResources(this.dictionaryGroup, "dictionaryGroup");
            this.dictionaryGroup.Controls.Add(this.dictAssemblyEdit);
            this.dictionaryGroup.Controls.Add(this.dictAssemblyLabel);
            this.dictionaryGroup.Controls.Add(this.dictChangeBtn);
            this.dictionaryGroup.Controls.Add(this.dictNameEdit);
            this.dictionaryGroup.Controls.Add(this.dictNameLabel);
            this.dictionaryGroup.Controls.Add(this.dictClassEdit);
            this.dictionaryGroup.Controls.Add(this.dictClassLabel);
            this.dictionaryGroup.Name = "dictionaryGroup";
            this.dictionaryGroup.TabStop = false;
            // 
            // dictAssemblyEdit
            // 
            resources.ApplyResources(this.dictAssemblyEdit, "dictAssemblyEdit");
            this.dictAssemblyEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingProject, "DictAssembly", true));
            this.dictAssemblyEdit.Name = "dictAssemblyEdit";
            this.dictAssemblyEdit.ReadOnly = true;
            // 
            // dictAssemblyLabel
            // 
            resources.ApplyResources(this.dictAssemblyLabel, "dictAssemblyLabel");
            this.dictAssemblyLabel.Name = "dictAssemblyLabel";
            // 
            // dictChangeBtn
            // 
            resources.ApplyResources(this.dictChangeBtn, "dictChangeBtn");
            this.dictChangeBtn.Name = "dictChangeBtn";
            this.dictChangeBtn.Click += new System.EventHandler(this.dictChangeBtn_Click);
            // 
            // dictNameEdit
            // 
            resources.ApplyResources(this.dictNameEdit, "dictNameEdit");
            this.dictNameEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingProject, "DictName", true));
            this.dictNameEdit.Name = "dictNameEdit";
            this.dictNameEdit.ReadOnly = true;
            // 
            // dictNameLabel
            // 
            resources.ApplyResources(this.dictNameLabel, "dictNameLabel");
            this.dictNameLabel.Name = "dictNameLabel";
            // 
            // dictClassEdit
            // 
            resources.ApplyResources(this.dictClassEdit, "dictClassEdit");
            this.dictClassEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingProject, "DictClass", true));
            this.dictClassEdit.Name = "dictClassEdit";
            this.dictClassEdit.ReadOnly = true;
            // 
            // dictClassLabel
            // 
            resources.ApplyResources(this.dictClassLabel, "dictClassLabel");
            this.dictClassLabel.Name = "dictClassLabel";
            // 
            // designatedBox
            // 
            resources.ApplyResources(this.designatedBox, "designatedBox");
            this.designatedBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingProject, "Designated", true));
            this.designatedBox.Name = "designatedBox";
            this.designatedBox.CheckedChanged += new System.EventHandler(this.designatedBox_CheckedChanged);
            // 
            // ignoredBox
            // 
            resources.ApplyResources(this.ignoredBox, "ignoredBox");
            this.ignoredBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingProject, "Ignored", true));
            this.ignoredBox.Name = "ignoredBox";
            this.ignoredBox.CheckedChanged += new System.EventHandler(this.ignoredBox_CheckedChanged);
            // 
            // autoTranslBox
            // 
            resources.ApplyResources(this.autoTranslBox, "autoTranslBox");
            this.autoTranslBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingProject, "AutoTransl", true));
            this.autoTranslBox.Name = "autoTranslBox";
            this.autoTranslBox.CheckedChanged += new System.EventHandler(this.autoTranslBox_CheckedChanged);
            // 
            // emptyBox
            // 
            resources.ApplyResources(this.emptyBox, "emptyBox");
            this.emptyBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingProject, "EmptyLines", true));
            this.emptyBox.Name = "emptyBox";
            this.emptyBox.CheckedChanged += new System.EventHandler(this.emptyBox_CheckedChanged);
            // 
            // projectGridSplit
            // 
            this.projectGridSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.projectGridSplit, "projectGridSplit");
            this.projectGridSplit.Name = "projectGridSplit";
            // 
            // projectGridSplit.Panel1
            // 
            this.projectGridSplit.Panel1.Controls.Add(this.projectIgnoredGrid);
            this.projectGridSplit.Panel1.Controls.Add(this.projectIgnoredStrip);
            // 
            // projectGridSplit.Panel2
            // 
            this.projectGridSplit.Panel2.Controls.Add(this.projectDesignGrid);
            this.projectGridSplit.Panel2.Controls.Add(this.projectDesignStrip);
            // 
            // projectIgnoredGrid
            // 
            this.projectIgnoredGrid.AllowUserToAddRows = false;
            this.projectIgnoredGrid.AllowUserToDeleteRows = false;
            this.projectIgnoredGrid.AutoGenerateColumns = false;
            this.projectIgnoredGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.projectIgnoredGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.projectIgnoredGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.projectIgnoredGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prjiActiveDataGridViewCheckBoxColumn,
            this.prjiPositionDataGridViewCheckBoxColumn,
            this.prjiTextDataGridViewTextBoxColumn});
            this.projectIgnoredGrid.ContextMenuStrip = this.projectIgnoredMenu;
            this.projectIgnoredGrid.DataMember = "Ignored";
            this.projectIgnoredGrid.DataSource = this.projectData;
            resources.ApplyResources(this.projectIgnoredGrid, "projectIgnoredGrid");
            this.projectIgnoredGrid.Name = "projectIgnoredGrid";
            // 
            // prjiActiveDataGridViewCheckBoxColumn
            // 
            this.prjiActiveDataGridViewCheckBoxColumn.DataPropertyName = "iActive";
            resources.ApplyResources(this.prjiActiveDataGridViewCheckBoxColumn, "prjiActiveDataGridViewCheckBoxColumn");
            this.prjiActiveDataGridViewCheckBoxColumn.Name = "prjiActiveDataGridViewCheckBoxColumn";
            // 
            // prjiPositionDataGridViewCheckBoxColumn
            // 
            this.prjiPositionDataGridViewCheckBoxColumn.DataPropertyName = "iPosition";
            resources.ApplyResources(this.prjiPositionDataGridViewCheckBoxColumn, "prjiPositionDataGridViewCheckBoxColumn");
            this.prjiPositionDataGridViewCheckBoxColumn.Name = "prjiPositionDataGridViewCheckBoxColumn";
            // 
            // prjiTextDataGridViewTextBoxColumn
            // 
            this.prjiTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prjiTextDataGridViewTextBoxColumn.DataPropertyName = "iText";
            resources.ApplyResources(this.prjiTextDataGridViewTextBoxColumn, "prjiTextDataGridViewTextBoxColumn");
            this.prjiTextDataGridViewTextBoxColumn.Name = "prjiTextDataGridViewTextBoxColumn";
            this.prjiTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // projectIgnoredMenu
            // 
            this.projectIgnoredMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertItemPI,
            this.deleteItemPI,
            this.editItemPI});
            this.projectIgnoredMenu.Name = "projectIgnoredMenu";
            resources.ApplyResources(this.projectIgnoredMenu, "projectIgnoredMenu");
            // 
            // insertItemPI
            // 
            this.actionList.SetAction(this.insertItemPI, this.actionInsertPI);
            resources.ApplyResources(this.insertItemPI, "insertItemPI");
            this.insertItemPI.Name = "insertItemPI";
            // 
            // deleteItemPI
            // 
            this.actionList.SetAction(this.deleteItemPI, this.actionDeletePI);
            resources.ApplyResources(this.deleteItemPI, "deleteItemPI");
            this.deleteItemPI.Name = "deleteItemPI";
            // 
            // editItemPI
            // 
            this.actionList.SetAction(this.editItemPI, this.actionEditPI);
            resources.ApplyResources(this.editItemPI, "editItemPI");
            this.editItemPI.Name = "editItemPI";
            // 
            // projectIgnoredStrip
            // 
            this.projectIgnoredStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.projectIgnoredStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectInsIgnBtn,
            this.projectDelIgnBtn,
            this.projectEditIgnBtn});
            resources.ApplyResources(this.projectIgnoredStrip, "projectIgnoredStrip");
            this.projectIgnoredStrip.Name = "projectIgnoredStrip";
            // 
            // projectInsIgnBtn
            // 
            this.actionList.SetAction(this.projectInsIgnBtn, this.actionInsertPI);
            resources.ApplyResources(this.projectInsIgnBtn, "projectInsIgnBtn");
            this.projectInsIgnBtn.Name = "projectInsIgnBtn";
            // 
            // projectDelIgnBtn
            // 
            this.actionList.SetAction(this.projectDelIgnBtn, this.actionDeletePI);
            resources.ApplyResources(this.projectDelIgnBtn, "projectDelIgnBtn");
            this.projectDelIgnBtn.Name = "projectDelIgnBtn";
            // 
            // projectEditIgnBtn
            // 
            this.actionList.SetAction(this.projectEditIgnBtn, this.actionEditPI);
            resources.ApplyResources(this.projectEditIgnBtn, "projectEditIgnBtn");
            this.projectEditIgnBtn.Name = "projectEditIgnBtn";
            // 
            // projectDesignGrid
            // 
            this.projectDesignGrid.AllowUserToAddRows = false;
            this.projectDesignGrid.AllowUserToDeleteRows = false;
            this.projectDesignGrid.AutoGenerateColumns = false;
            this.projectDesignGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.projectDesignGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.projectDesignGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.projectDesignGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prjdActiveDataGridViewCheckBoxColumn,
            this.prjdTextDataGridViewTextBoxColumn});
            this.projectDesignGrid.ContextMenuStrip = this.projectDesingMenu;
            this.projectDesignGrid.DataMember = "Designated";
            this.projectDesignGrid.DataSource = this.projectData;
            resources.ApplyResources(this.projectDesignGrid, "projectDesignGrid");
            this.projectDesignGrid.Name = "projectDesignGrid";
            // 
            // prjdActiveDataGridViewCheckBoxColumn
            // 
            this.prjdActiveDataGridViewCheckBoxColumn.DataPropertyName = "dActive";
            resources.ApplyResources(this.prjdActiveDataGridViewCheckBoxColumn, "prjdActiveDataGridViewCheckBoxColumn");
            this.prjdActiveDataGridViewCheckBoxColumn.Name = "prjdActiveDataGridViewCheckBoxColumn";
            this.prjdActiveDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // prjdTextDataGridViewTextBoxColumn
            // 
            this.prjdTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prjdTextDataGridViewTextBoxColumn.DataPropertyName = "dText";
            resources.ApplyResources(this.prjdTextDataGridViewTextBoxColumn, "prjdTextDataGridViewTextBoxColumn");
            this.prjdTextDataGridViewTextBoxColumn.Name = "prjdTextDataGridViewTextBoxColumn";
            this.prjdTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // projectDesingMenu
            // 
            this.projectDesingMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertItemPD,
            this.deleteItemPD,
            this.editItemPD});
            this.projectDesingMenu.Name = "projectDesingMenu";
            resources.ApplyResources(this.projectDesingMenu, "projectDesingMenu");
            // 
            // insertItemPD
            // 
            this.actionList.SetAction(this.insertItemPD, this.actionInsertPD);
            resources.ApplyResources(this.insertItemPD, "insertItemPD");
            this.insertItemPD.Name = "insertItemPD";
            // 
            // deleteItemPD
            // 
            this.actionList.SetAction(this.deleteItemPD, this.actionDeletePD);
            resources.ApplyResources(this.deleteItemPD, "deleteItemPD");
            this.deleteItemPD.Name = "deleteItemPD";
            // 
            // editItemPD
            // 
            this.actionList.SetAction(this.editItemPD, this.actionEditPD);
            resources.ApplyResources(this.editItemPD, "editItemPD");
            this.editItemPD.Name = "editItemPD";
            // 
            // projectDesignStrip
            // 
            this.projectDesignStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.projectDesignStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectInsDesignBtn,
            this.projectDelDesignBtn,
            this.projectEditDesignBtn});
            resources.ApplyResources(this.projectDesignStrip, "projectDesignStrip");
            this.projectDesignStrip.Name = "projectDesignStrip";
            // 
            // projectInsDesignBtn
            // 
            this.actionList.SetAction(this.projectInsDesignBtn, this.actionInsertPD);
            resources.ApplyResources(this.projectInsDesignBtn, "projectInsDesignBtn");
            this.projectInsDesignBtn.Name = "projectInsDesignBtn";
            // 
            // projectDelDesignBtn
            // 
            this.actionList.SetAction(this.projectDelDesignBtn, this.actionDeletePD);
            resources.ApplyResources(this.projectDelDesignBtn, "projectDelDesignBtn");
            this.projectDelDesignBtn.Name = "projectDelDesignBtn";
            // 
            // projectEditDesignBtn
            // 
            this.actionList.SetAction(this.projectEditDesignBtn, this.actionEditPD);
            resources.ApplyResources(this.projectEditDesignBtn, "projectEditDesignBtn");
            this.projectEditDesignBtn.Name = "projectEditDesignBtn";
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new ActionList.Action[] {
            this.actionInsertGI,
            this.actionDeleteGI,
            this.actionEditGI,
            this.actionInsertGD,
            this.actionDeleteGD,
            this.actionEditGD,
            this.actionInsertPI,
            this.actionDeletePI,
            this.actionEditPI,
            this.actionInsertPD,
            this.actionDeletePD,
            this.actionEditPD});
            this.actionList.Tag = null;
            // 
            // actionInsertGI
            // 
            this.actionInsertGI.Checked = false;
            this.actionInsertGI.Enabled = true;
            resources.ApplyResources(this.actionInsertGI, "actionInsertGI");
            this.actionInsertGI.RightRun = true;
            this.actionInsertGI.RightVisible = true;
            this.actionInsertGI.ShortcutKeys = System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Control;
            this.actionInsertGI.Tag = null;
            this.actionInsertGI.ToolTipText = null;
            this.actionInsertGI.Visible = true;
            // 
            // actionDeleteGI
            // 
            this.actionDeleteGI.Checked = false;
            this.actionDeleteGI.Enabled = true;
            resources.ApplyResources(this.actionDeleteGI, "actionDeleteGI");
            this.actionDeleteGI.RightRun = true;
            this.actionDeleteGI.RightVisible = true;
            this.actionDeleteGI.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Control;
            this.actionDeleteGI.Tag = null;
            this.actionDeleteGI.ToolTipText = null;
            this.actionDeleteGI.Visible = true;
            // 
            // actionEditGI
            // 
            this.actionEditGI.Checked = false;
            this.actionEditGI.Enabled = true;
            resources.ApplyResources(this.actionEditGI, "actionEditGI");
            this.actionEditGI.RightRun = true;
            this.actionEditGI.RightVisible = true;
            this.actionEditGI.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            this.actionEditGI.Tag = null;
            this.actionEditGI.ToolTipText = null;
            this.actionEditGI.Visible = true;
            // 
            // actionInsertGD
            // 
            this.actionInsertGD.Checked = false;
            this.actionInsertGD.Enabled = true;
            resources.ApplyResources(this.actionInsertGD, "actionInsertGD");
            this.actionInsertGD.RightRun = true;
            this.actionInsertGD.RightVisible = true;
            this.actionInsertGD.ShortcutKeys = System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Alt;
            this.actionInsertGD.Tag = null;
            this.actionInsertGD.ToolTipText = null;
            this.actionInsertGD.Visible = true;
            // 
            // actionDeleteGD
            // 
            this.actionDeleteGD.Checked = false;
            this.actionDeleteGD.Enabled = true;
            resources.ApplyResources(this.actionDeleteGD, "actionDeleteGD");
            this.actionDeleteGD.RightRun = true;
            this.actionDeleteGD.RightVisible = true;
            this.actionDeleteGD.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Alt;
            this.actionDeleteGD.Tag = null;
            this.actionDeleteGD.ToolTipText = null;
            this.actionDeleteGD.Visible = true;
            // 
            // actionEditGD
            // 
            this.actionEditGD.Checked = false;
            this.actionEditGD.Enabled = true;
            resources.ApplyResources(this.actionEditGD, "actionEditGD");
            this.actionEditGD.RightRun = true;
            this.actionEditGD.RightVisible = true;
            this.actionEditGD.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt;
            this.actionEditGD.Tag = null;
            this.actionEditGD.ToolTipText = null;
            this.actionEditGD.Visible = true;
            // 
            // actionInsertPI
            // 
            this.actionInsertPI.Checked = false;
            this.actionInsertPI.Enabled = true;
            resources.ApplyResources(this.actionInsertPI, "actionInsertPI");
            this.actionInsertPI.RightRun = true;
            this.actionInsertPI.RightVisible = true;
            this.actionInsertPI.ShortcutKeys = System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Control;
            this.actionInsertPI.Tag = null;
            this.actionInsertPI.ToolTipText = null;
            this.actionInsertPI.Visible = true;
            // 
            // actionDeletePI
            // 
            this.actionDeletePI.Checked = false;
            this.actionDeletePI.Enabled = true;
            resources.ApplyResources(this.actionDeletePI, "actionDeletePI");
            this.actionDeletePI.RightRun = true;
            this.actionDeletePI.RightVisible = true;
            this.actionDeletePI.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Control;
            this.actionDeletePI.Tag = null;
            this.actionDeletePI.ToolTipText = null;
            this.actionDeletePI.Visible = true;
            // 
            // actionEditPI
            // 
            this.actionEditPI.Checked = false;
            this.actionEditPI.Enabled = true;
            resources.ApplyResources(this.actionEditPI, "actionEditPI");
            this.actionEditPI.RightRun = true;
            this.actionEditPI.RightVisible = true;
            this.actionEditPI.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            this.actionEditPI.Tag = null;
            this.actionEditPI.ToolTipText = null;
            this.actionEditPI.Visible = true;
            // 
            // actionInsertPD
            // 
            this.actionInsertPD.Checked = false;
            this.actionInsertPD.Enabled = true;
            resources.ApplyResources(this.actionInsertPD, "actionInsertPD");
            this.actionInsertPD.RightRun = true;
            this.actionInsertPD.RightVisible = true;
            this.actionInsertPD.ShortcutKeys = System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Alt;
            this.actionInsertPD.Tag = null;
            this.actionInsertPD.ToolTipText = null;
            this.actionInsertPD.Visible = true;
            // 
            // actionDeletePD
            // 
            this.actionDeletePD.Checked = false;
            this.actionDeletePD.Enabled = true;
            resources.ApplyResources(this.actionDeletePD, "actionDeletePD");
            this.actionDeletePD.RightRun = true;
            this.actionDeletePD.RightVisible = true;
            this.actionDeletePD.ShortcutKeys = System.Windows.Forms.Keys.Delete | System.Windows.Forms.Keys.Alt;
            this.actionDeletePD.Tag = null;
            this.actionDeletePD.ToolTipText = null;
            this.actionDeletePD.Visible = true;
            // 
            // actionEditPD
            // 
            this.actionEditPD.Checked = false;
            this.actionEditPD.Enabled = true;
            resources.ApplyResources(this.actionEditPD, "actionEditPD");
            this.actionEditPD.RightRun = true;
            this.actionEditPD.RightVisible = true;
            this.actionEditPD.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt;
            this.actionEditPD.Tag = null;
            this.actionEditPD.ToolTipText = null;
            this.actionEditPD.Visible = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsTab);
            this.Name = "OptionsView";
            this.optionsTab.ResumeLayout(false);
            this.globalOptionsTab.ResumeLayout(false);
            this.globalOptionsSplit.Panel1.ResumeLayout(false);
            this.globalOptionsSplit.Panel2.ResumeLayout(false);
            this.globalOptionsSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalData)).EndInit();
            this.globalGridSplit.Panel1.ResumeLayout(false);
            this.globalGridSplit.Panel1.PerformLayout();
            this.globalGridSplit.Panel2.ResumeLayout(false);
            this.globalGridSplit.Panel2.PerformLayout();
            this.globalGridSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ignoredGrid)).EndInit();
            this.globalIgnoredMenu.ResumeLayout(false);
            this.ignoredStrip.ResumeLayout(false);
            this.ignoredStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designGrid)).EndInit();
            this.globalDesignMenu.ResumeLayout(false);
            this.designStrip.ResumeLayout(false);
            this.designStrip.PerformLayout();
            this.projectOptionsTab.ResumeLayout(false);
            this.projectOptionsSplit.Panel1.ResumeLayout(false);
            this.projectOptionsSplit.Panel2.ResumeLayout(false);
            this.projectOptionsSplit.ResumeLayout(false);
            this.directoryGroup.ResumeLayout(false);
            this.directoryGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectData)).EndInit();
            this.dictionaryGroup.ResumeLayout(false);
            this.dictionaryGroup.PerformLayout();
            this.projectGridSplit.Panel1.ResumeLayout(false);
            this.projectGridSplit.Panel1.PerformLayout();
            this.projectGridSplit.Panel2.ResumeLayout(false);
            this.projectGridSplit.Panel2.PerformLayout();
            this.projectGridSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectIgnoredGrid)).EndInit();
            this.projectIgnoredMenu.ResumeLayout(false);
            this.projectIgnoredStrip.ResumeLayout(false);
            this.projectIgnoredStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectDesignGrid)).EndInit();
            this.projectDesingMenu.ResumeLayout(false);
            this.projectDesignStrip.ResumeLayout(false);
            this.projectDesignStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Fields

        /// <summary>
        /// Set by GlobalOptions; the global actions edit its OptionsData, and it is saved when the
        /// global tab is left.
        /// </summary>
        OptionSets globalOptions = null;
        /// <summary>
        /// First MainOptions row of globalOptions.OptionsData; the global checkbox handlers write
        /// straight into it.
        /// </summary>
        OptionsDataset.MainOptionsRow globalRow = null;
        /// <summary>
        /// Set by ProjectOptions, and can be set back to null when no project is shown.
        /// </summary>
        OptionSets projectOptions = null;
        /// <summary>
        /// Kept in step with projectOptions by the ProjectOptions setter: it is null exactly when
        /// projectOptions is null.
        /// </summary>
        OptionsDataset.MainOptionsRow projectRow = null;

        #endregion

        #region Automatically Generated Fields

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer dataset that the global controls start out bound to, until GlobalOptions binds
        /// them to the given options' data.
        /// </summary>
        private Localize.Net.Utils.OptionsDataset globalData;
        private System.Windows.Forms.TabControl optionsTab;
        private System.Windows.Forms.TabPage globalOptionsTab;
        private System.Windows.Forms.TabPage projectOptionsTab;
        private System.Windows.Forms.SplitContainer globalOptionsSplit;
        private System.Windows.Forms.SplitContainer globalGridSplit;
        private System.Windows.Forms.CheckBox globalAutoTranslBox;
        private System.Windows.Forms.CheckBox emptyLinesBox;
        private System.Windows.Forms.ToolStrip ignoredStrip;
        private System.Windows.Forms.ToolStripButton insertIgnoredBtn;
        private System.Windows.Forms.ToolStripButton deleteIgnoredBtn;
        private System.Windows.Forms.ToolStripButton editIgnoredBtn;
        private System.Windows.Forms.DataGridView ignoredGrid;
        private System.Windows.Forms.ToolStrip designStrip;
        private System.Windows.Forms.ToolStripButton insertDesignBtn;
        private System.Windows.Forms.ToolStripButton deleteDesignBtn;
        private System.Windows.Forms.ToolStripButton editDesignBtn;
        private System.Windows.Forms.DataGridView designGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.SplitContainer projectOptionsSplit;
        private System.Windows.Forms.SplitContainer projectGridSplit;
        private System.Windows.Forms.GroupBox directoryGroup;
        private System.Windows.Forms.Button directoryBtn;
        private System.Windows.Forms.TextBox directoryEdit;
        private System.Windows.Forms.GroupBox dictionaryGroup;
        private System.Windows.Forms.TextBox dictAssemblyEdit;
        private System.Windows.Forms.Label dictAssemblyLabel;
        private System.Windows.Forms.Button dictChangeBtn;
        private System.Windows.Forms.TextBox dictNameEdit;
        private System.Windows.Forms.Label dictNameLabel;
        private System.Windows.Forms.TextBox dictClassEdit;
        private System.Windows.Forms.Label dictClassLabel;
        private System.Windows.Forms.CheckBox designatedBox;
        private System.Windows.Forms.CheckBox ignoredBox;
        private System.Windows.Forms.CheckBox autoTranslBox;
        private System.Windows.Forms.CheckBox emptyBox;
        private System.Windows.Forms.ToolStrip projectIgnoredStrip;
        private System.Windows.Forms.ToolStripButton projectInsIgnBtn;
        private System.Windows.Forms.ToolStripButton projectDelIgnBtn;
        private System.Windows.Forms.ToolStripButton projectEditIgnBtn;
        private System.Windows.Forms.DataGridView projectIgnoredGrid;
        private System.Windows.Forms.ToolStrip projectDesignStrip;
        private System.Windows.Forms.ToolStripButton projectInsDesignBtn;
        private System.Windows.Forms.ToolStripButton projectDelDesignBtn;
        private System.Windows.Forms.ToolStripButton projectEditDesignBtn;
        private System.Windows.Forms.DataGridView projectDesignGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iPositionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iTextDataGridViewTextBoxColumn;
        /// <summary>
        /// Empty designer dataset that the project controls are bound back to whenever
        /// ProjectOptions is set to null.
        /// </summary>
        private Localize.Net.Utils.OptionsDataset projectData;
        private System.Windows.Forms.BindingSource bindingGlobal;
        private System.Windows.Forms.BindingSource bindingProject;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prjiActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prjiPositionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prjiTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prjdActiveDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prjdTextDataGridViewTextBoxColumn;
        private ActionList.ActionList actionList;
        private ActionList.Action actionInsertGI;
        private ActionList.Action actionDeleteGI;
        private ActionList.Action actionEditGI;
        private ActionList.Action actionInsertGD;
        private ActionList.Action actionDeleteGD;
        private ActionList.Action actionEditGD;
        private ActionList.Action actionInsertPI;
        private ActionList.Action actionDeletePI;
        private ActionList.Action actionEditPI;
        private ActionList.Action actionInsertPD;
        private ActionList.Action actionDeletePD;
        private ActionList.Action actionEditPD;
        private System.Windows.Forms.ContextMenuStrip globalIgnoredMenu;
        private System.Windows.Forms.ToolStripMenuItem inserItemGI;
        private System.Windows.Forms.ToolStripMenuItem deleteItemGI;
        private System.Windows.Forms.ToolStripMenuItem editItemGI;
        private System.Windows.Forms.ContextMenuStrip globalDesignMenu;
        private System.Windows.Forms.ToolStripMenuItem insertItemGD;
        private System.Windows.Forms.ToolStripMenuItem deleteItemGD;
        private System.Windows.Forms.ToolStripMenuItem editItemGD;
        private System.Windows.Forms.ContextMenuStrip projectIgnoredMenu;
        private System.Windows.Forms.ContextMenuStrip projectDesingMenu;
        private System.Windows.Forms.ToolStripMenuItem insertItemPI;
        private System.Windows.Forms.ToolStripMenuItem deleteItemPI;
        private System.Windows.Forms.ToolStripMenuItem editItemPI;
        private System.Windows.Forms.ToolStripMenuItem insertItemPD;
        private System.Windows.Forms.ToolStripMenuItem deleteItemPD;
        private System.Windows.Forms.ToolStripMenuItem editItemPD;

        #endregion

        #region Initialization

        /// <summary>
        /// The Execute handlers are attached here in code, after InitializeComponent has built the
        /// actions. The project panel starts hidden because no project row exists yet to edit.
        /// </summary>
        public OptionsView()
        {
            InitializeComponent();
            projectOptionsSplit.Visible = false;
            actionInsertGI.Execute += new EventHandler(actionInsertGI_Execute);
            actionDeleteGI.Execute += new EventHandler(actionDeleteGI_Execute);
            actionEditGI.Execute += new EventHandler(actionEditGI_Execute);
            actionInsertGD.Execute += new EventHandler(actionInsertGD_Execute);
            actionDeleteGD.Execute += new EventHandler(actionDeleteGD_Execute);
            actionEditGD.Execute += new EventHandler(actionEditGD_Execute);
            actionInsertPI.Execute += new EventHandler(actionInsertPI_Execute);
            actionDeletePI.Execute += new EventHandler(actionDeletePI_Execute);
            actionEditPI.Execute += new EventHandler(actionEditPI_Execute);
            actionInsertPD.Execute += new EventHandler(actionInsertPD_Execute);
            actionDeletePD.Execute += new EventHandler(actionDeletePD_Execute);
            actionEditPD.Execute += new EventHandler(actionEditPD_Execute);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Глобальные настройки.
        /// </summary>
        public OptionSets GlobalOptions
        {
            // A null value only clears both fields and rebinds nothing. After a non-null value is
            // bound, both grids are sorted ascending by their text column.
            set
            {
                globalOptions = value;
                globalRow = null;
                if (value != null)
                {
                    // The row is taken first: under Mono the new DataSource pushes its values into
                    // the checkboxes at once, and their CheckedChanged handlers write to globalRow.
                    globalRow = globalOptions.OptionsData.MainOptions[0];
                    bindingGlobal.DataSource = globalOptions.OptionsData;
                    ignoredGrid.DataSource = globalOptions.OptionsData;
                    designGrid.DataSource = globalOptions.OptionsData;
                    ignoredGrid.Sort(iTextDataGridViewTextBoxColumn, ListSortDirection.Ascending);
                    designGrid.Sort(dTextDataGridViewTextBoxColumn, ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Настройки по проекту.
        /// </summary>
        public OptionSets ProjectOptions
        {
            // A non-null value shows the panel, titles the tab with the options' name, binds all
            // project controls to its data and sorts both grids ascending by text.
            set
            {
                projectOptions = value;
                // A null value rebinds everything to the empty designer dataset, so no control
                // keeps showing or writing rows of the previous project. The row is let go first,
                // so that the handlers the rebinding fires write nothing into it.
                if (value == null)
                {
                    projectRow = null;
                    projectOptionsSplit.Visible = false;
                    projectOptionsTab.Text = "[]";
                    bindingProject.DataSource = projectData;
                    projectIgnoredGrid.DataSource = projectData;
                    projectDesignGrid.DataSource = projectData;
                }
                else
                {
                    projectOptionsSplit.Visible = true;
                    // The directory can be changed only when RootOptions is true; otherwise the
                    // group is shown but disabled.
                    directoryGroup.Enabled = projectOptions.RootOptions;
                    projectOptionsTab.Text = projectOptions.OptionsName;
                    // Taken first for the same reason as globalRow in GlobalOptions.
                    projectRow = projectOptions.OptionsData.MainOptions[0];
                    bindingProject.DataSource = projectOptions.OptionsData;
                    projectIgnoredGrid.DataSource = projectOptions.OptionsData;
                    projectDesignGrid.DataSource = projectOptions.OptionsData;
                    // Mono drops a grid's DataMember when the DataSource of a shown grid changes.
                    projectIgnoredGrid.DataMember = "Ignored";
                    projectDesignGrid.DataMember = "Designated";
                    projectIgnoredGrid.Sort(prjiTextDataGridViewTextBoxColumn, ListSortDirection.Ascending);
                    projectDesignGrid.Sort(prjdTextDataGridViewTextBoxColumn, ListSortDirection.Ascending);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Leaving either tab saves only that tab's options, and nothing is saved while the
        /// matching OptionSets is null.
        /// </summary>
        private void globalOptionsTab_Leave(object sender, EventArgs e)
        {
            if (globalOptions != null) globalOptions.Save();
        }

        private void projectOptionsTab_Leave(object sender, EventArgs e)
        {
            if (projectOptions != null) projectOptions.Save();
        }

        /// <summary>
        /// The row is read from bindingProject before SelectDictionary runs. Whatever
        /// SelectDictionary leaves in projectOptions, changed or not, is then copied into the row's
        /// three dictionary columns. Because those text boxes are read-only, this button is the
        /// user's only way to change them here.
        /// </summary>
        private void dictChangeBtn_Click(object sender, EventArgs e)
        {
            if (projectOptions != null)
            {
                OptionsDataset.MainOptionsRow row = MainOptionsRow;
                projectOptions.SelectDictionary();
                row.DictAssembly = projectOptions.DictAssembly;
                row.DictClass = projectOptions.DictClass;
                row.DictName = projectOptions.DictName;
            }
        }

        /// <summary>
        /// The chosen folder is written into the bound row, not into the text box. A cancelled
        /// dialog leaves Directory as it was, and the dialog is disposed after either result.
        /// </summary>
        private void directoryBtn_Click(object sender, EventArgs e)
        {
            if (projectOptions != null)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    MainOptionsRow.Directory = folderBrowserDialog.SelectedPath;
                }
                folderBrowserDialog.Dispose();
            }
        }

        /// <summary>
        /// Works on whichever OptionsDataset the given grid is bound to, so one method serves the
        /// global and the project grid. A new text is added with fixed flag values. A text that
        /// FindByiText already finds is refused with a message, so inserting "Cancel" when "Cancel"
        /// is listed adds nothing. A cancelled dialog adds nothing.
        /// </summary>
        private void InsertIgnored(DataGridView grid)
        {
            SingleTextEdit edit = new SingleTextEdit();
            edit.Text = Properties.Resources.InsertCaption;
            if (edit.ShowDialog(this) == DialogResult.OK)
            {
                if ((grid.DataSource as OptionsDataset).Ignored.FindByiText(edit.Result) == null)
                {
                    (grid.DataSource as OptionsDataset).Ignored.AddIgnoredRow(true, false, edit.Result);
                }
                else MessageBox.Show(Properties.Resources.Duplicity);
            }
            edit.Dispose();
        }

        /// <summary>
        /// Same flow as InsertIgnored, but for the Designated table: it checks with FindBydText and
        /// adds the row with a true flag.
        /// </summary>
        private void InsertDesign(DataGridView grid)
        {
            SingleTextEdit edit = new SingleTextEdit();
            edit.Text = Properties.Resources.InsertCaption;
            if (edit.ShowDialog() == DialogResult.OK)
            {
                if ((grid.DataSource as OptionsDataset).Designated.FindBydText(edit.Result) == null)
                {
                    (grid.DataSource as OptionsDataset).Designated.AddDesignatedRow(true, edit.Result);
                }
                else MessageBox.Show(Properties.Resources.Duplicity);
            }
            edit.Dispose();
        }

        /// <summary>
        /// Does nothing on an empty Ignored table; otherwise edits the grid's current row in place.
        /// A cancelled dialog or unchanged text leaves the row as it is. The new text is kept only
        /// if the lookup finds no row or finds this same row. With rows "A" and "B", renaming "A"
        /// to "B" shows the duplicate message, while renaming it to "C" succeeds.
        /// </summary>
        private void EditIgnored(DataGridView grid)
        {
            if ((grid.DataSource as OptionsDataset).Ignored.Count > 0)
            {
                SingleTextEdit edit = new SingleTextEdit();
                edit.Text = Properties.Resources.EditCaption;
                // The grid row's bound item is a DataRowView whose Row is the typed row, so
                // setting iText changes the table itself.
                OptionsDataset.IgnoredRow row = (grid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.IgnoredRow;
                edit.Result = row.iText;
                if (edit.ShowDialog() == DialogResult.OK)
                if (row.iText != edit.Result)
                {
                    OptionsDataset.IgnoredRow fined = (grid.DataSource as OptionsDataset).Ignored.FindByiText(edit.Result);
                    if (fined == null || (fined == row)) row.iText = edit.Result;
                    else MessageBox.Show(Properties.Resources.Duplicity);
                }
                edit.Dispose();
            }
        }

        /// <summary>
        /// Counterpart of EditIgnored for the Designated table and its dText column, with the same
        /// empty-table and duplicate rules.
        /// </summary>
        private void EditDesign(DataGridView grid)
        {
            if ((grid.DataSource as OptionsDataset).Designated.Count > 0)
            {
                SingleTextEdit edit = new SingleTextEdit();
                edit.Text = Properties.Resources.EditCaption;
                OptionsDataset.DesignatedRow row = (grid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.DesignatedRow;
                edit.Result = row.dText;
                if (edit.ShowDialog() == DialogResult.OK)
                    if (row.dText != edit.Result)
                    {
                        OptionsDataset.DesignatedRow fined = (grid.DataSource as OptionsDataset).Designated.FindBydText(edit.Result);
                        if (fined == null || (fined == row)) row.dText = edit.Result;
                        else MessageBox.Show(Properties.Resources.Duplicity);
                    }
                edit.Dispose();
            }
        }

        /// <summary>
        /// Each action runs its helper on its own grid and then calls AcceptChanges on the same
        /// table. This commits the insert or edit, so every row is left Unchanged.
        /// </summary>
        private void actionInsertGI_Execute(object sender, EventArgs e)
        {
            InsertIgnored(ignoredGrid);
            globalOptions.OptionsData.Ignored.AcceptChanges();
        }

        /// <summary>
        /// Delete only marks the current row; the AcceptChanges that follows removes it from the
        /// table. With no current row, only AcceptChanges runs.
        /// </summary>
        private void actionDeleteGI_Execute(object sender, EventArgs e)
        {
            if (ignoredGrid.CurrentRow != null)
                ((ignoredGrid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.IgnoredRow).Delete();
            globalOptions.OptionsData.Ignored.AcceptChanges();
        }

        private void actionEditGI_Execute(object sender, EventArgs e)
        {
            EditIgnored(ignoredGrid);
            globalOptions.OptionsData.Ignored.AcceptChanges();
        }

        private void actionInsertGD_Execute(object sender, EventArgs e)
        {
            InsertDesign(designGrid);
            globalOptions.OptionsData.Designated.AcceptChanges();
        }

        private void actionDeleteGD_Execute(object sender, EventArgs e)
        {
            if (designGrid.CurrentRow != null)
                ((designGrid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.DesignatedRow).Delete();
            globalOptions.OptionsData.Designated.AcceptChanges();
        }

        private void actionEditGD_Execute(object sender, EventArgs e)
        {
            EditDesign(designGrid);
            globalOptions.OptionsData.Designated.AcceptChanges();
        }

        /// <summary>
        /// The project actions repeat the global ones against projectOptions and the project grids.
        /// </summary>
        private void actionInsertPI_Execute(object sender, EventArgs e)
        {
            InsertIgnored(projectIgnoredGrid);
            projectOptions.OptionsData.Ignored.AcceptChanges();
        }

        private void actionDeletePI_Execute(object sender, EventArgs e)
        {
            if (projectIgnoredGrid.CurrentRow != null)
                ((projectIgnoredGrid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.IgnoredRow).Delete();
            projectOptions.OptionsData.Ignored.AcceptChanges();
        }

        private void actionEditPI_Execute(object sender, EventArgs e)
        {
            EditIgnored(projectIgnoredGrid);
            projectOptions.OptionsData.Ignored.AcceptChanges();
        }

        private void actionInsertPD_Execute(object sender, EventArgs e)
        {
            InsertDesign(projectDesignGrid);
            projectOptions.OptionsData.Designated.AcceptChanges();
        }

        /// <summary>
        /// Same delete-then-accept order as the global Designated delete, on the project table.
        /// </summary>
        private void actionDeletePD_Execute(object sender, EventArgs e)
        {
            if (projectDesignGrid.CurrentRow != null)
                ((projectDesignGrid.CurrentRow.DataBoundItem as DataRowView).Row as OptionsDataset.DesignatedRow).Delete();
            projectOptions.OptionsData.Designated.AcceptChanges();
        }

        private void actionEditPD_Execute(object sender, EventArgs e)
        {
            EditDesign(projectDesignGrid);
            projectOptions.OptionsData.Designated.AcceptChanges();
        }

        /// <summary>
        /// Current item of bindingProject cast to the typed row, so it follows whatever dataset
        /// bindingProject holds. Callers use it only while projectOptions is set, when that dataset
        /// is the project's own.
        /// </summary>
        private OptionsDataset.MainOptionsRow MainOptionsRow
        {
            get
            {
                return (bindingProject.Current as DataRowView).Row as OptionsDataset.MainOptionsRow;
            }
        }

        /// <summary>
        /// The checkbox is also bound to this column through bindingGlobal. This handler writes the
        /// new state into the row at once, rather than waiting for the binding, which by default
        /// updates its source on validation.
        /// </summary>
        private void globalAutoTranslBox_CheckedChanged(object sender, EventArgs e)
        {
            globalRow.AutoTransl = globalAutoTranslBox.Checked;
        }

        /// <summary>
        /// Same immediate write as above, for the EmptyLines column of the global row.
        /// </summary>
        private void emptyLinesBox_CheckedChanged(object sender, EventArgs e)
        {
            globalRow.EmptyLines = emptyLinesBox.Checked;
        }

        /// <summary>
        /// Writes go to projectRow, which is null while no project options are set; then nothing
        /// is written.
        /// </summary>
        private void ignoredBox_CheckedChanged(object sender, EventArgs e)
        {
            if (projectRow != null) projectRow.Ignored = ignoredBox.Checked;
        }

        private void designatedBox_CheckedChanged(object sender, EventArgs e)
        {
            if (projectRow != null) projectRow.Designated = designatedBox.Checked;
        }

        private void autoTranslBox_CheckedChanged(object sender, EventArgs e)
        {
            if (projectRow != null) projectRow.AutoTransl = autoTranslBox.Checked;
        }

        private void emptyBox_CheckedChanged(object sender, EventArgs e)
        {
            if (projectRow != null) projectRow.EmptyLines = emptyBox.Checked;
        }

        /// <summary>
        /// Every text change, typed or pushed in by the binding, is written to projectRow.Directory
        /// at once.
        /// </summary>
        private void directoryEdit_TextChanged(object sender, EventArgs e)
        {
            if (projectRow != null) projectRow.Directory = directoryEdit.Text;
        }
       #endregion
    }
}
