using System;
namespace Localize.Net
{
	partial class DictEdit
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		                      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictEdit));
		                      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		                      this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
		                      this.cancelBtn = new System.Windows.Forms.Button();
		                      this.okBtn = new System.Windows.Forms.Button();
		                      this.settingStrip = new System.Windows.Forms.ToolStrip();
		                      this.labelLanguage = new System.Windows.Forms.ToolStripLabel();
		                      this.languageCombo = new System.Windows.Forms.ToolStripComboBox();
		                      this.mainSplit = new System.Windows.Forms.SplitContainer();
		                      this.origText = new System.Windows.Forms.TextBox();
		                      this.translGrid = new System.Windows.Forms.DataGridView();
		                      this.defaultDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		                      this.translateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		                      this.translGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		                      this.menuDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
		                      this.bindingTranslates = new System.Windows.Forms.BindingSource(this.components);
		                      this.dictEditSet = new Localize.Net.Utils.DictEditSet();
		                      this.bottomPanel.SuspendLayout();
		                      this.settingStrip.SuspendLayout();
		                      this.mainSplit.Panel1.SuspendLayout();
		                      this.mainSplit.Panel2.SuspendLayout();
		                      this.mainSplit.SuspendLayout();
		                      ((System.ComponentModel.ISupportInitialize)(this.translGrid)).BeginInit();
		                      this.translGridMenu.SuspendLayout();
		                      ((System.ComponentModel.ISupportInitialize)(this.bindingTranslates)).BeginInit();
		                      ((System.ComponentModel.ISupportInitialize)(this.dictEditSet)).BeginInit();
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
		                      resources.ApplyResources(this.cancelBtn, "cancelBtn");
		                      this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		                      this.cancelBtn.Name = "cancelBtn";
		                      this.cancelBtn.UseVisualStyleBackColor = true;
		                      // 
		                      // okBtn
		                      // 
		                      resources.ApplyResources(this.okBtn, "okBtn");
		                      this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
		                      this.okBtn.Name = "okBtn";
		                      this.okBtn.UseVisualStyleBackColor = true;
		                      // 
		                      // settingStrip
		                      // 
		                      this.settingStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		                      this.settingStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelLanguage,
            this.languageCombo});
		                      resources.ApplyResources(this.settingStrip, "settingStrip");
		                      this.settingStrip.Name = "settingStrip";
		                      // 
		                      // labelLanguage
		                      // 
		                      this.labelLanguage.Name = "labelLanguage";
		                      resources.ApplyResources(this.labelLanguage, "labelLanguage");
		                      // 
		                      // languageCombo
		                      // 
		                      this.languageCombo.Name = "languageCombo";
		                      resources.ApplyResources(this.languageCombo, "languageCombo");
		                      this.languageCombo.Sorted = true;
		                      this.languageCombo.TextChanged += new System.EventHandler(this.languageCombo_TextChanged);
		                      // 
		                      // mainSplit
		                      // 
		                      resources.ApplyResources(this.mainSplit, "mainSplit");
		                      this.mainSplit.Name = "mainSplit";
		                      // 
		                      // mainSplit.Panel1
		                      // 
		                      this.mainSplit.Panel1.Controls.Add(this.origText);
		                      // 
		                      // mainSplit.Panel2
		                      // 
		                      this.mainSplit.Panel2.Controls.Add(this.translGrid);
		                      // 
		                      // origText
		                      // 
		                      this.origText.AcceptsReturn = true;
		                      this.origText.BackColor = System.Drawing.SystemColors.Info;
		                      resources.ApplyResources(this.origText, "origText");
		                      this.origText.Name = "origText";
		                      this.origText.TextChanged += new System.EventHandler(this.origText_TextChanged);
		                      // 
		                      // translGrid
		                      // 
		                      this.translGrid.AutoGenerateColumns = false;
		                      this.translGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		                      this.translGrid.BackgroundColor = System.Drawing.SystemColors.Window;
		                      this.translGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		                      this.translGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.defaultDataGridViewCheckBoxColumn,
            this.translateDataGridViewTextBoxColumn});
		                      this.translGrid.ContextMenuStrip = this.translGridMenu;
		                      this.translGrid.DataSource = this.bindingTranslates;
		                      resources.ApplyResources(this.translGrid, "translGrid");
		                      this.translGrid.Name = "translGrid";
		                      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		                      this.translGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
		                      this.translGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		                      this.translGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.translGrid_RowsAdded);
		                      this.translGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.translGrid_CellEndEdit);
		                      this.translGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.translGrid_RowsRemoved);
		                      // 
		                      // defaultDataGridViewCheckBoxColumn
		                      // 
		                      this.defaultDataGridViewCheckBoxColumn.DataPropertyName = "Default";
		                      resources.ApplyResources(this.defaultDataGridViewCheckBoxColumn, "defaultDataGridViewCheckBoxColumn");
		                      this.defaultDataGridViewCheckBoxColumn.Name = "defaultDataGridViewCheckBoxColumn";
		                      // 
		                      // translateDataGridViewTextBoxColumn
		                      // 
		                      this.translateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		                      this.translateDataGridViewTextBoxColumn.DataPropertyName = "Translate";
		                      resources.ApplyResources(this.translateDataGridViewTextBoxColumn, "translateDataGridViewTextBoxColumn");
		                      this.translateDataGridViewTextBoxColumn.Name = "translateDataGridViewTextBoxColumn";
		                      // 
		                      // translGridMenu
		                      // 
		                      this.translGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDeleteRow});
		                      this.translGridMenu.Name = "translGridMenu";
		                      resources.ApplyResources(this.translGridMenu, "translGridMenu");
		                      // 
		                      // menuDeleteRow
		                      // 
		                      this.menuDeleteRow.Image = global::Localize.Net.Properties.Resources.Delete;
		                      resources.ApplyResources(this.menuDeleteRow, "menuDeleteRow");
		                      this.menuDeleteRow.Name = "menuDeleteRow";
		                      this.menuDeleteRow.Click += new System.EventHandler(this.menuDeleteRow_Click);
		                      // 
		                      // bindingTranslates
		                      // 
		                      this.bindingTranslates.DataMember = "EditTransl";
		                      this.bindingTranslates.DataSource = this.dictEditSet;
		                      // 
		                      // dictEditSet
		                      // 
		                      this.dictEditSet.DataSetName = "DictEditSet";
		                      this.dictEditSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		                      // 
		                      // DictEdit
		                      // 
		                      this.AcceptButton = this.okBtn;
		                      resources.ApplyResources(this, "$this");
		                      this.CancelButton = this.cancelBtn;
		                      this.Controls.Add(this.mainSplit);
		                      this.Controls.Add(this.settingStrip);
		                      this.Controls.Add(this.bottomPanel);
		                      this.KeyPreview = true;
		                      this.MaximizeBox = false;
		                      this.MinimizeBox = false;
		                      this.Name = "DictEdit";
		                      this.ShowIcon = false;
		                      this.ShowInTaskbar = false;
		                      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DictEdit_FormClosing);
		                      this.Load += new System.EventHandler(this.DictEdit_Load);
		                      this.bottomPanel.ResumeLayout(false);
		                      this.settingStrip.ResumeLayout(false);
		                      this.settingStrip.PerformLayout();
		                      this.mainSplit.Panel1.ResumeLayout(false);
		                      this.mainSplit.Panel1.PerformLayout();
		                      this.mainSplit.Panel2.ResumeLayout(false);
		                      this.mainSplit.ResumeLayout(false);
		                      ((System.ComponentModel.ISupportInitialize)(this.translGrid)).EndInit();
		                      this.translGridMenu.ResumeLayout(false);
		                      ((System.ComponentModel.ISupportInitialize)(this.bindingTranslates)).EndInit();
		                      ((System.ComponentModel.ISupportInitialize)(this.dictEditSet)).EndInit();
		                      this.ResumeLayout(false);
		                      this.PerformLayout();
		}

		#endregion

        private System.Windows.Forms.FlowLayoutPanel bottomPanel;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.ToolStrip settingStrip;
		private System.Windows.Forms.ToolStripComboBox languageCombo;
		private System.Windows.Forms.ToolStripLabel labelLanguage;
		private System.Windows.Forms.SplitContainer mainSplit;
		private System.Windows.Forms.DataGridView translGrid;
		private System.Windows.Forms.BindingSource bindingTranslates;
		private System.Windows.Forms.TextBox origText;
		private System.Windows.Forms.ContextMenuStrip translGridMenu;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteRow;
        private System.Windows.Forms.DataGridViewCheckBoxColumn defaultDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn translateDataGridViewTextBoxColumn;
        private Utils.DictEditSet dictEditSet;
    }
}
