namespace LocResWriter0110
{
	partial class Net011ExceptionsForm : System.Windows.Forms.Form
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Net011ExceptionsForm));
			this.closeBtn = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.fileColumn = new System.Windows.Forms.ColumnHeader();
			this.keyColumn = new System.Windows.Forms.ColumnHeader();
			this.typeColumn = new System.Windows.Forms.ColumnHeader();
			this.reasonColumn = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// closeBtn
			// 
			resources.ApplyResources(this.closeBtn, "closeBtn");
			this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeBtn.Name = "closeBtn";
			// 
			// listView
			// 
			resources.ApplyResources(this.listView, "listView");
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileColumn,
            this.keyColumn,
            this.typeColumn,
            this.reasonColumn});
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.Name = "listView";
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// fileColumn
			// 
			resources.ApplyResources(this.fileColumn, "fileColumn");
			// 
			// keyColumn
			// 
			resources.ApplyResources(this.keyColumn, "keyColumn");
			// 
			// typeColumn
			// 
			resources.ApplyResources(this.typeColumn, "typeColumn");
			// 
			// reasonColumn
			// 
			resources.ApplyResources(this.reasonColumn, "reasonColumn");
			// 
			// Net011ExceptionsForm
			// 
			this.AcceptButton = this.closeBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeBtn;
			this.Controls.Add(this.listView);
			this.Controls.Add(this.closeBtn);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Net011ExceptionsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		#endregion


		private System.Windows.Forms.Button closeBtn;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader fileColumn;
		private System.Windows.Forms.ColumnHeader keyColumn;
		private System.Windows.Forms.ColumnHeader typeColumn;
		private System.Windows.Forms.ColumnHeader reasonColumn;
	}
}
