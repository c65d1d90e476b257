/*
 * Shows a translation dictionary's "Dictionary" table in a read-only grid, bound through a
 * BindingSource. Cells are tinted by the state of their row. The host calls Insert, Edit, Delete,
 * ExportImport and Save, which open modal dialogs or call into the dictionary. Column widths are
 * read from Settings on Load and written back by Close. Deletes made with the keyboard share one
 * confirmation through the doRemove and canRemove flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

using Localize.Net.Dictionary;
using Localize.Net.Properties;

namespace Localize.Net {
    class DictView : UserControl {
        private IContainer components = null;
        private DataGridView dictGrid;
        private BindingSource dictionaryBindingSource;
        private DataGridViewCheckBoxColumn lockDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn languageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn origTextDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn translTextDataGridViewTextBoxColumn;
        /// <summary>
        /// Background of a translation cell whose row has any rows from GetSecondsRows.
        /// </summary>
        private Color infoColor;
        /// <summary>
        /// Background of the original-text cell of a row added since the table's changes were last
        /// accepted.
        /// </summary>
        private Color newColor;
        private Color updateColor;
        private ILocDictionary dictionary = null;
        /// <summary>
        /// True once the delete question has been asked for the current key press; canRemove holds
        /// the answer.
        /// </summary>
        private bool doRemove = false;
        private bool canRemove = false;
        private BasePage tabPage;

        internal DictView(ILocDictionary dictionary, BasePage tabPage) {
            this.InitializeComponent();

            this.tabPage = tabPage;
            this.Dock = DockStyle.Fill;

            this.infoColor = Color.FromKnownColor(KnownColor.Info);
            this.newColor = Color.FromKnownColor(KnownColor.Red);
            this.updateColor = Color.FromKnownColor(KnownColor.Pink);

            this.dictionary = dictionary;
            // Replaces the design-time type source with the live data. The "Dictionary" data
            // member is set again: Mono clears it when the design-time type is assigned.
            this.dictionaryBindingSource.DataSource = this.dictionary.DictStruct;
            this.dictionaryBindingSource.DataMember = "Dictionary";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets the translation column to Fill, so it takes the remaining width. That
        /// is why only the other three column widths are saved and restored.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dictGrid = new System.Windows.Forms.DataGridView();
            this.lockDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.languageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.origTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.translTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dictionaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dictGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dictGrid
            // 
            this.dictGrid.AllowUserToAddRows = false;
            this.dictGrid.AutoGenerateColumns = false;
            this.dictGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dictGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dictGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.lockDataGridViewCheckBoxColumn,
                this.languageDataGridViewTextBoxColumn,
                this.origTextDataGridViewTextBoxColumn,
                this.translTextDataGridViewTextBoxColumn});
            this.dictGrid.DataSource = this.dictionaryBindingSource;
            resources.ApplyResources(this.dictGrid, "dictGrid");
            this.dictGrid.Name = "dictGrid";
            this.dictGrid.ReadOnly = true;
            this.dictGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dictGrid_UserDeletingRow);
            this.dictGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dictGrid_CellPainting);
            this.dictGrid.DoubleClick += new System.EventHandler(this.dictGrid_DoubleClick);
            this.dictGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dictGrid_RowsRemoved);
            // 
            // lockDataGridViewCheckBoxColumn
            // 
            this.lockDataGridViewCheckBoxColumn.DataPropertyName = "Lock";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.NullValue = false;
            this.lockDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.lockDataGridViewCheckBoxColumn, "lockDataGridViewCheckBoxColumn");
            this.lockDataGridViewCheckBoxColumn.Name = "lockDataGridViewCheckBoxColumn";
            this.lockDataGridViewCheckBoxColumn.ReadOnly = true;
            this.lockDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // languageDataGridViewTextBoxColumn
            // 
            this.languageDataGridViewTextBoxColumn.DataPropertyName = "Language";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.languageDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.languageDataGridViewTextBoxColumn, "languageDataGridViewTextBoxColumn");
            this.languageDataGridViewTextBoxColumn.Name = "languageDataGridViewTextBoxColumn";
            this.languageDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // origTextDataGridViewTextBoxColumn
            // 
            this.origTextDataGridViewTextBoxColumn.DataPropertyName = "OrigText";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.origTextDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.origTextDataGridViewTextBoxColumn, "origTextDataGridViewTextBoxColumn");
            this.origTextDataGridViewTextBoxColumn.Name = "origTextDataGridViewTextBoxColumn";
            this.origTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // translTextDataGridViewTextBoxColumn
            // 
            this.translTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.translTextDataGridViewTextBoxColumn.DataPropertyName = "TranslText";
            resources.ApplyResources(this.translTextDataGridViewTextBoxColumn, "translTextDataGridViewTextBoxColumn");
            this.translTextDataGridViewTextBoxColumn.Name = "translTextDataGridViewTextBoxColumn";
            this.translTextDataGridViewTextBoxColumn.ReadOnly = true;
            this.translTextDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dictionaryBindingSource
            // 
            this.dictionaryBindingSource.DataMember = "Dictionary";
            this.dictionaryBindingSource.DataSource = typeof(LocDictStruct2);
            // 
            // DictView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dictGrid);
            this.Name = "DictView";
            this.Load += new System.EventHandler(this.DictView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dictGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs after the constructor, so saved widths replace the designer widths.
        /// </summary>
        private void DictView_Load(object sender, EventArgs e) {
            this.lockDataGridViewCheckBoxColumn.Width = Settings.Default.dictColumnLockWidth;
            this.languageDataGridViewTextBoxColumn.Width = Settings.Default.dictColumnLanguageWidth;
            this.origTextDataGridViewTextBoxColumn.Width = Settings.Default.dictColumnOrigTextWidth;
        }

        /// <summary>
        /// Only copies the widths into Settings.Default. Persisting them is up to the caller.
        /// </summary>
        internal void Close() {
            Settings.Default.dictColumnLockWidth = this.lockDataGridViewCheckBoxColumn.Width;
            Settings.Default.dictColumnLanguageWidth = this.languageDataGridViewTextBoxColumn.Width;
            Settings.Default.dictColumnOrigTextWidth = this.origTextDataGridViewTextBoxColumn.Width;
        }

        /// <summary>
        /// A null row tells DictEdit to create an entry. Disposing after ShowDialog is needed
        /// because closing a modal form does not dispose it.
        /// </summary>
        private void EditTranslation(LocDictStruct2.DictionaryRow row, string origText, string origLang) {
            DictEdit dictEdit = new DictEdit(this.dictionary, row, origText, origLang);
            dictEdit.ShowDialog(this);
            dictEdit.Dispose();
        }

        private void dictGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // RowIndex -1 is the header row. Selected cells keep their selection colors.
            if (e.RowIndex >= 0 && (e.State & DataGridViewElementStates.Selected) == 0)  {
                // The grid is bound to this BindingSource, so a grid row index is also a
                // binding-source index.
                LocDictStruct2.DictionaryRow row = (LocDictStruct2.DictionaryRow)((DataRowView) this.dictionaryBindingSource[e.RowIndex]).Row;

                if (e.ColumnIndex == this.origTextDataGridViewTextBoxColumn.Index) {
                    // Added is tested before Modified. A row added and then edited still reports
                    // Added, so it stays red rather than pink.
                    if ((row.RowState & DataRowState.Added) != 0) {
                        e.CellStyle.BackColor = this.newColor;
                    } else if ((row.RowState & DataRowState.Modified) != 0) {
                        e.CellStyle.BackColor = this.updateColor;
                    }
                } else if (e.ColumnIndex == this.translTextDataGridViewTextBoxColumn.Index && row.GetSecondsRows().Length > 0) {
                    e.CellStyle.BackColor = this.infoColor;
                }
            }
        }

        /// <summary>
        /// Deleting several rows with the key raises this once per row. Only the first row asks,
        /// and the other rows reuse the answer. A No removes no row, so the flag is reset once
        /// the key press is handled.
        /// </summary>
        private void dictGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
            if (!this.doRemove) {
                this.canRemove = MessageBox.Show(Resources.DeleteItem, Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                // Answering No removes no row, so RowsRemoved never clears the flags. Posting the
                // reset runs it after the current key handling, once the remaining rows have
                // reused the answer.
                if (!this.canRemove) this.BeginInvoke(new MethodInvoker(delegate { this.doRemove = false; }));
            }
            this.doRemove = true;
            // With canRemove false, each row in this key press is kept.
            e.Cancel = !this.canRemove;
        }

        /// <summary>
        /// A confirmed delete ends here. Clearing both flags makes the next delete key press ask
        /// again.
        /// </summary>
        private void dictGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            this.doRemove = false;
            this.canRemove = false;
        }

        internal void Insert() {
            // Opens the editor with no row, empty original text and "en" as the starting language.
            this.EditTranslation(null, "", "en");
        }

        internal void Delete() {
            // The question is asked once for the whole selection. Selected rows are deleted
            // directly on their DataRow; otherwise the single current row goes through the
            // dictionary's DeleteTranslation.
            if (this.dictionaryBindingSource.Current != null || this.dictGrid.SelectedRows.Count > 0) {
                if (MessageBox.Show(Resources.DeleteItem, Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    if (this.dictGrid.SelectedRows.Count > 0) {
                        foreach (DataGridViewRow row in this.dictGrid.SelectedRows) {
                            ((DataRowView)this.dictionaryBindingSource[row.Index]).Row.Delete();
                        }
                    } else {
                        this.dictionary.DeleteTranslation((LocDictStruct2.DictionaryRow)((DataRowView)this.dictionaryBindingSource.Current).Row);
                    }
                }
            }
        }

        internal void Edit() {
            if (this.dictionaryBindingSource.Current != null) {
                LocDictStruct2.DictionaryRow row = (LocDictStruct2.DictionaryRow)((DataRowView)this.dictionaryBindingSource.Current).Row;
                // Locked rows cannot be edited, so double-clicking one does nothing.
                if (!row.Lock) {
                    this.EditTranslation(row, "", row.Language);
                }
            }
        }

        internal void ExportImport() {
            ExportImportForm im = new ExportImportForm(this.dictionary, this.dictGrid);
            im.ShowDialog(this);
            im.Dispose();
        }

        internal void Save() {
            this.dictionary.SaveDictionary();
            // Assigns DictStruct again after saving, so the grid binds to the set the dictionary
            // now holds.
            this.dictionaryBindingSource.DataSource = this.dictionary.DictStruct;
        }

        internal string PageName {
            get {
                return this.dictionary.OpenedName;
            }
        }

        private void dictGrid_DoubleClick(object sender, EventArgs e) {
            this.Edit();
        }

        internal ContextMenuStrip GridContextMenu {
            set {
                this.dictGrid.ContextMenuStrip = value;
            }
        }
    }
}
