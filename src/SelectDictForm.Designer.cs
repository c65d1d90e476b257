namespace Localize.Net
{
	partial class SelectDictForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.FlowLayoutPanel bottomPanel;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.SplitContainer mainSplit;
		private System.Windows.Forms.Label libraryLabel;
		private System.Windows.Forms.Label fileLabel;
		private System.Windows.Forms.ListBox dictionaryList;
		private System.Windows.Forms.ListBox nameList;
		private System.Windows.Forms.BindingSource dictionaryBinding;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton newDictNameBtn;
		private System.Windows.Forms.ToolStripButton editDictBtn;
		private System.Windows.Forms.ToolStripButton deleteDictBtn;
		private System.Windows.Forms.ContextMenuStrip menuNameList;
		private System.Windows.Forms.ToolStripMenuItem selectNameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newNameprefixToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editNameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteNameToolStripMenuItem;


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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDictForm));
			this.bottomPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.mainSplit = new System.Windows.Forms.SplitContainer();
			this.dictionaryList = new System.Windows.Forms.ListBox();
			this.dictionaryBinding = new System.Windows.Forms.BindingSource(this.components);
			this.libraryLabel = new System.Windows.Forms.Label();
			this.nameList = new System.Windows.Forms.ListBox();
			this.menuNameList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newNameprefixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileLabel = new System.Windows.Forms.Label();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.newDictNameBtn = new System.Windows.Forms.ToolStripButton();
			this.editDictBtn = new System.Windows.Forms.ToolStripButton();
			this.deleteDictBtn = new System.Windows.Forms.ToolStripButton();
			this.bottomPanel.SuspendLayout();
			this.mainSplit.Panel1.SuspendLayout();
			this.mainSplit.Panel2.SuspendLayout();
			this.mainSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBinding)).BeginInit();
			this.menuNameList.SuspendLayout();
			this.toolStrip.SuspendLayout();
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
			// mainSplit
			// 
			resources.ApplyResources(this.mainSplit, "mainSplit");
			this.mainSplit.Name = "mainSplit";
			// 
			// mainSplit.Panel1
			// 
			this.mainSplit.Panel1.Controls.Add(this.dictionaryList);
			this.mainSplit.Panel1.Controls.Add(this.libraryLabel);
			// 
			// mainSplit.Panel2
			// 
			this.mainSplit.Panel2.Controls.Add(this.nameList);
			this.mainSplit.Panel2.Controls.Add(this.fileLabel);
			// 
			// dictionaryList
			// 
			this.dictionaryList.DataSource = this.dictionaryBinding;
			this.dictionaryList.DisplayMember = "Title";
			resources.ApplyResources(this.dictionaryList, "dictionaryList");
			this.dictionaryList.Name = "dictionaryList";
			// 
			// dictionaryBinding
			// 
			this.dictionaryBinding.DataSource = typeof(Utils.DictManager);
			this.dictionaryBinding.CurrentItemChanged += new System.EventHandler(this.dictionaryBinding_CurrentItemChanged);
			// 
			// libraryLabel
			// 
			resources.ApplyResources(this.libraryLabel, "libraryLabel");
			this.libraryLabel.Name = "libraryLabel";
			// 
			// nameList
			// 
			this.nameList.ContextMenuStrip = this.menuNameList;
			resources.ApplyResources(this.nameList, "nameList");
			this.nameList.Name = "nameList";
			this.nameList.DoubleClick += new System.EventHandler(this.fileList_DoubleClick);
			this.nameList.SelectedIndexChanged += new System.EventHandler(this.nameList_SelectedIndexChanged);
			// 
			// menuNameList
			// 
			this.menuNameList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectNameToolStripMenuItem,
            this.newNameprefixToolStripMenuItem,
            this.editNameToolStripMenuItem,
            this.deleteNameToolStripMenuItem});
			this.menuNameList.Name = "menuNameList";
			resources.ApplyResources(this.menuNameList, "menuNameList");
			// 
			// selectNameToolStripMenuItem
			// 
			this.selectNameToolStripMenuItem.Name = "selectNameToolStripMenuItem";
			resources.ApplyResources(this.selectNameToolStripMenuItem, "selectNameToolStripMenuItem");
			this.selectNameToolStripMenuItem.Click += new System.EventHandler(this.fileList_DoubleClick);
			// 
			// newNameprefixToolStripMenuItem
			// 
			this.newNameprefixToolStripMenuItem.Image = global::Localize.Net.Properties.Resources.NewDocument;
			this.newNameprefixToolStripMenuItem.Name = "newNameprefixToolStripMenuItem";
			resources.ApplyResources(this.newNameprefixToolStripMenuItem, "newNameprefixToolStripMenuItem");
			this.newNameprefixToolStripMenuItem.Click += new System.EventHandler(this.newDictNameBtn_Click);
			// 
			// editNameToolStripMenuItem
			// 
			this.editNameToolStripMenuItem.Image = global::Localize.Net.Properties.Resources.EditTable;
			this.editNameToolStripMenuItem.Name = "editNameToolStripMenuItem";
			resources.ApplyResources(this.editNameToolStripMenuItem, "editNameToolStripMenuItem");
			this.editNameToolStripMenuItem.Click += new System.EventHandler(this.editDictBtn_Click);
			// 
			// deleteNameToolStripMenuItem
			// 
			this.deleteNameToolStripMenuItem.Image = global::Localize.Net.Properties.Resources.DeleteTable;
			this.deleteNameToolStripMenuItem.Name = "deleteNameToolStripMenuItem";
			resources.ApplyResources(this.deleteNameToolStripMenuItem, "deleteNameToolStripMenuItem");
			this.deleteNameToolStripMenuItem.Click += new System.EventHandler(this.removeDictBtn_Click);
			// 
			// fileLabel
			// 
			resources.ApplyResources(this.fileLabel, "fileLabel");
			this.fileLabel.Name = "fileLabel";
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDictNameBtn,
            this.editDictBtn,
            this.deleteDictBtn});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			// 
			// newDictNameBtn
			// 
			this.newDictNameBtn.Image = global::Localize.Net.Properties.Resources.NewDocument;
			resources.ApplyResources(this.newDictNameBtn, "newDictNameBtn");
			this.newDictNameBtn.Name = "newDictNameBtn";
			this.newDictNameBtn.Click += new System.EventHandler(this.newDictNameBtn_Click);
			// 
			// editDictBtn
			// 
			this.editDictBtn.Image = global::Localize.Net.Properties.Resources.EditTable;
			resources.ApplyResources(this.editDictBtn, "editDictBtn");
			this.editDictBtn.Name = "editDictBtn";
			this.editDictBtn.Click += new System.EventHandler(this.editDictBtn_Click);
			// 
			// deleteDictBtn
			// 
			this.deleteDictBtn.Image = global::Localize.Net.Properties.Resources.DeleteTable;
			resources.ApplyResources(this.deleteDictBtn, "deleteDictBtn");
			this.deleteDictBtn.Name = "deleteDictBtn";
			this.deleteDictBtn.Click += new System.EventHandler(this.removeDictBtn_Click);
			// 
			// SelectDictForm
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.Controls.Add(this.mainSplit);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.bottomPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectDictForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectDictForm_FormClosing);
			this.Load += new System.EventHandler(this.SelectDictForm_Load);
			this.bottomPanel.ResumeLayout(false);
			this.mainSplit.Panel1.ResumeLayout(false);
			this.mainSplit.Panel2.ResumeLayout(false);
			this.mainSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBinding)).EndInit();
			this.menuNameList.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		
	}
}
