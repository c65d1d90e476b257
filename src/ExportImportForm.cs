/*
 * Shows a modal dialog that writes dictionary entries to a file or reads a file into the
 * dictionary. At construction it loads every DLL beside the executable and lists one instance of
 * each concrete IDictExportImport type in the combo. The Browse button fills in the path through
 * the save or open dialog, as the radio buttons choose. OK is handled on FormClosing, which runs
 * the chosen module with the trimmed path: an export gets the grid's selected entries or else all
 * entries. The dialog stays open when no module or path is given or the module throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.Utils;

namespace Localize.Net
{
	/// <summary>
	/// Writes a dictionary's entries to a file or reads a file into the dictionary, through one of
	/// the export/import modules found beside the program.
	/// </summary>
	internal class ExportImportForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label moduleLabel;
		private ComboBox moduleCombo;
		private RadioButton exportRadio;
		private RadioButton importRadio;
		private Label fileLabel;
		private TextBox fileText;
		private Button browseBtn;
		private Button okBtn;
		private Button cancelBtn;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;

		/// <summary>
		/// Receives imports and supplies all entries when nothing is selected in the grid.
		/// </summary>
		private ILocDictionary dictionary;
		/// <summary>
		/// May be null, and then every entry of the dictionary is exported.
		/// </summary>
		private DataGridView grid;

		/// <summary>
		/// Creates an instance
		/// </summary>
		/// <param name="dictionary">dictionary to export or to import into</param>
		/// <param name="grid">grid that shows the dictionary; its selected rows are exported</param>
		public ExportImportForm(ILocDictionary dictionary, DataGridView grid)
		{
			InitializeComponent();

			this.dictionary = dictionary;
			this.grid = grid;

			// The list is built once here, so a DLL placed beside the program later appears only
			// in a new instance of the form.
			moduleCombo.DataSource = FindModules();
		}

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImportForm));
			this.moduleLabel = new System.Windows.Forms.Label();
			this.moduleCombo = new System.Windows.Forms.ComboBox();
			this.exportRadio = new System.Windows.Forms.RadioButton();
			this.importRadio = new System.Windows.Forms.RadioButton();
			this.fileLabel = new System.Windows.Forms.Label();
			this.fileText = new System.Windows.Forms.TextBox();
			this.browseBtn = new System.Windows.Forms.Button();
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// moduleLabel
			// 
			resources.ApplyResources(this.moduleLabel, "moduleLabel");
			this.moduleLabel.Name = "moduleLabel";
			// 
			// moduleCombo
			// 
			resources.ApplyResources(this.moduleCombo, "moduleCombo");
			this.moduleCombo.DisplayMember = "ExpImpName";
			this.moduleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.moduleCombo.Name = "moduleCombo";
			// 
			// exportRadio
			// 
			resources.ApplyResources(this.exportRadio, "exportRadio");
			this.exportRadio.Checked = true;
			this.exportRadio.Name = "exportRadio";
			this.exportRadio.TabStop = true;
			this.exportRadio.UseVisualStyleBackColor = true;
			// 
			// importRadio
			// 
			resources.ApplyResources(this.importRadio, "importRadio");
			this.importRadio.Name = "importRadio";
			this.importRadio.UseVisualStyleBackColor = true;
			// 
			// fileLabel
			// 
			resources.ApplyResources(this.fileLabel, "fileLabel");
			this.fileLabel.Name = "fileLabel";
			// 
			// fileText
			// 
			resources.ApplyResources(this.fileText, "fileText");
			this.fileText.Name = "fileText";
			// 
			// browseBtn
			// 
			resources.ApplyResources(this.browseBtn, "browseBtn");
			this.browseBtn.Name = "browseBtn";
			this.browseBtn.UseVisualStyleBackColor = true;
			this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
			// 
			// okBtn
			// 
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Name = "okBtn";
			this.okBtn.UseVisualStyleBackColor = true;
			// 
			// cancelBtn
			// 
			resources.ApplyResources(this.cancelBtn, "cancelBtn");
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "txt";
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "txt";
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// ExportImportForm
			// 
			this.AcceptButton = this.okBtn;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBtn;
			this.Controls.Add(this.moduleLabel);
			this.Controls.Add(this.moduleCombo);
			this.Controls.Add(this.exportRadio);
			this.Controls.Add(this.importRadio);
			this.Controls.Add(this.fileLabel);
			this.Controls.Add(this.fileText);
			this.Controls.Add(this.browseBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.cancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportImportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportImportForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Finds the modules as DictManager finds the dictionaries: every type implementing
		/// IDictExportImport in the DLLs beside the executable.
		/// </summary>
		private static List<ExpImpInfo> FindModules()
		{
			List<ExpImpInfo> modules = new List<ExpImpInfo>();
			Type iExpImp = typeof(IDictExportImport);
			string path = Path.GetDirectoryName(Application.ExecutablePath);
			foreach (string dll in Directory.GetFiles(path, "*.dll"))
			{
				Type[] types;
				try
				{
					// A DLL that is not a managed assembly throws BadImageFormatException and is
					// skipped.
					types = Assembly.LoadFile(dll).GetTypes();
				}
				catch (BadImageFormatException)
				{
					continue;
				}
				catch (ReflectionTypeLoadException ex)
				{
					// The types that did load are still searched.
					types = ex.Types;
				}
				// After a ReflectionTypeLoadException the array holds null for each type that
				// failed to load, hence the null check. Each match is created through its public
				// parameterless constructor, and a constructor that throws ends the search with
				// that exception.
				foreach (Type type in types)
					if (type != null && !type.IsInterface && !type.IsAbstract && iExpImp.IsAssignableFrom(type))
						modules.Add(new ExpImpInfo((IDictExportImport)Activator.CreateInstance(type)));
			}
			return modules;
		}

		/// <summary>
		/// The entries selected in the grid in the grid's order, or all entries when none is
		/// selected.
		/// </summary>
		private List<LocDictStruct2.DictionaryRow> ExportedRows()
		{
			List<LocDictStruct2.DictionaryRow> rows = new List<LocDictStruct2.DictionaryRow>();
			if (grid != null)
			{
				List<DataGridViewRow> selected = new List<DataGridViewRow>();
				foreach (DataGridViewRow gridRow in grid.SelectedRows)
					selected.Add(gridRow);
				// SelectedRows need not follow the grid's order, so sorting by Index restores it;
				// rows selected as 5, 2, 7 are exported as 2, 5, 7.
				selected.Sort(delegate(DataGridViewRow a, DataGridViewRow b) { return a.Index.CompareTo(b.Index); });
				// The cast needs the grid bound to a DataView of the dictionary's table.
				foreach (DataGridViewRow gridRow in selected)
					rows.Add((LocDictStruct2.DictionaryRow)((DataRowView)gridRow.DataBoundItem).Row);
			}
			// Deleted rows are skipped because reading their fields throws.
			if (rows.Count == 0)
				foreach (LocDictStruct2.DictionaryRow row in dictionary.DictStruct.Dictionary)
					if (row.RowState != DataRowState.Deleted)
						rows.Add(row);
			return rows;
		}

		private void browseBtn_Click(object sender, EventArgs e)
		{
			// Export picks the save dialog and import the open dialog, and the current path is
			// offered as the start.
			FileDialog dialog = exportRadio.Checked ? (FileDialog)saveFileDialog : openFileDialog;
			dialog.FileName = fileText.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				fileText.Text = dialog.FileName;
		}

		/// <summary>
		/// OK runs the chosen module; the dialog stays open without a module or a file, or when the
		/// module fails.
		/// </summary>
		private void ExportImportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel and other results close the dialog without running a module.
			if (DialogResult != DialogResult.OK)
				return;

			ExpImpInfo module = (ExpImpInfo)moduleCombo.SelectedItem;
			if (module == null || fileText.Text.Trim().Length == 0)
			{
				// Resetting DialogResult from OK and cancelling the close keep the dialog open for
				// another try.
				DialogResult = DialogResult.None;
				e.Cancel = true;
				return;
			}
			try
			{
				if (exportRadio.Checked)
					module.ExpImp.Export(ExportedRows(), fileText.Text.Trim());
				else
					module.ExpImp.Import(dictionary, fileText.Text.Trim());
			}
			catch (Exception ex)
			{
				// Nothing done before the failure is undone here, so entries an import added
				// before it stay in the dictionary.
				MessageBox.Show(ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				DialogResult = DialogResult.None;
				e.Cancel = true;
			}
		}
	}
}
