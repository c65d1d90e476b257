/*
 * A WinForms control that shows a project node's resources in three tabbed grids: strings,
 * properties and pictures. Each grid has its own BindingSource, and each source is bound to a list
 * taken from the node's resourcer. Column widths are read from application settings on Load and
 * written back by Close. Double-click translates an unlocked row, and cell painting colours the
 * original text by translation status. The restore, status and lock actions work on whichever tab
 * is selected, and every data change goes through the shared resourcer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Localize.Net.Dictionary;
using Localize.Net.Utils;

namespace Localize.Net
{
	/// <summary> Форма для вывода таблицы ресурсов. </summary>
	internal class ResourcesView : UserControl
	{
		internal ResourcesView(BasePage tabPage, ProjectNode node)
		{
			InitializeComponent();

			this.tabPage = tabPage;
			Dock = DockStyle.Fill;

			this.node = node;
			resourcer = node.Resourcer;
			// CheckView is called before any list is bound, so whatever it sets up on the
			// resourcer is in place before the grids first read the lists.
			resourcer.CheckView();
			// This replaces the typeof(ResourceRow) data source set in InitializeComponent, which
			// only gave the columns their schema before real data existed.
			stringsBindingSource.DataSource = resourcer.ResStrings;
			propertiesBindingSource.DataSource = resourcer.ResProperties;
			picturesBindingSource.DataSource = resourcer.ResPictures;
		}


		private void ResourcesView_Load(object sender, EventArgs e)
		{
			// Each width read here pairs with the same setting written in Close. A column added to
			// one method needs the matching line in the other, or its width will not survive a
			// reopen.
			rowLockStringColumn.Width = Properties.Settings.Default.stringColumnLockWidth;
			keyStringColumn.Width = Properties.Settings.Default.stringColumnKeyWidth;
			originalStringColumn.Width = Properties.Settings.Default.stringColumnOriginalWidth;
			rowLockPropertyColumn.Width = Properties.Settings.Default.propertyColumnLockWidth;
			typeNamePropertyColumn.Width = Properties.Settings.Default.propertyColumnTypeWidth;
			keyPropertyColumn.Width = Properties.Settings.Default.propertyColumnKeyWidth;
			originalPropertyColumn.Width = Properties.Settings.Default.propertyColumnOriginalWidth;
			rowLockPictureColumn.Width = Properties.Settings.Default.pictureColumnLockWidth;
			typeNamePictureColumn.Width = Properties.Settings.Default.pictureColumnTypeWidth;
			keyPictureColumn.Width = Properties.Settings.Default.pictureColumnKeyWidth;
			originalPictureColumn.Width = Properties.Settings.Default.pictureColumnOriginalWidth;
		}


		internal void Close()
		{
			// Only the in-memory settings are assigned here. Writing them to disk takes
			// Settings.Default.Save, which this method does not call.
			Properties.Settings.Default.stringColumnLockWidth = rowLockStringColumn.Width;
			Properties.Settings.Default.stringColumnKeyWidth = keyStringColumn.Width;
			Properties.Settings.Default.stringColumnOriginalWidth = originalStringColumn.Width;
			Properties.Settings.Default.propertyColumnLockWidth = rowLockPropertyColumn.Width;
			Properties.Settings.Default.propertyColumnTypeWidth = typeNamePropertyColumn.Width;
			Properties.Settings.Default.propertyColumnKeyWidth = keyPropertyColumn.Width;
			Properties.Settings.Default.propertyColumnOriginalWidth = originalPropertyColumn.Width;
			Properties.Settings.Default.pictureColumnLockWidth = rowLockPictureColumn.Width;
			Properties.Settings.Default.pictureColumnTypeWidth = typeNamePictureColumn.Width;
			Properties.Settings.Default.pictureColumnKeyWidth = keyPictureColumn.Width;
			Properties.Settings.Default.pictureColumnOriginalWidth = originalPictureColumn.Width;
		}


		/// <summary> Сохранение. </summary>
		internal void Save()
		{
			// All persistence is delegated to the resourcer; the control itself keeps no unsaved
			// state.
			resourcer.SaveStored();
		}


		#region Обработка элементов раскладки


		internal string PageName
		{
			// A plain backing field; nothing else in this class reads it.
			get => pageName;

			set => pageName = value;
		}



		private void stringGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Current is null when the filtered list is empty, so a double-click on an empty grid
			// does nothing.
			if (stringsBindingSource.Current != null)
			{
				ResourceRow resrow = (ResourceRow)stringsBindingSource.Current;

				// Locked rows ignore double-click; LockSelected is the only place in this class
				// that sets RowLock.
				if (!resrow.RowLock)
				{
					ILocDictionary dictionary = node.ProjectOptions.WorkDictInstance;
					// The original text is looked up in the project's working dictionary for the
					// source language, and the dialog opens on the row FindRow returns.
					var dictrow = dictionary.FindRow(resourcer.SourceLanguage, (string)resrow.Original);
					DictEdit dictEdit = new DictEdit(dictionary, dictrow, (string)resrow.Original, resourcer.SourceLanguage);

					if (dictEdit.ShowDialog(this) == DialogResult.OK)
					{
						// The chosen translation is applied only when the dialog closes with OK;
						// Cancel leaves the row unchanged.
						resourcer.TranslateSingleRow(resrow, dictEdit.SelectedTranslate);
					}

					// The dialog is disposed on both paths because ShowDialog does not dispose a
					// modal form.
					dictEdit.Dispose();

					// The row is repainted so the new translation and its status colour show
					// without a full refresh.
					stringGrid.InvalidateRow(stringGrid.CurrentRow.Index);
				}
			}
		}


		private void propertyGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (propertiesBindingSource.Current != null)
			{
				ResourceRow resrow = (ResourceRow)propertiesBindingSource.Current;

				if (!resrow.RowLock)
				{
					// Properties and pictures have no dialog; the resourcer's TranslateProperty
					// does the whole job for both grids.
					resourcer.TranslateProperty(resrow);
					propertyGrid.InvalidateRow(propertyGrid.CurrentRow.Index);
				}
			}
		}


		private void pictureGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (picturesBindingSource.Current != null)
			{
				ResourceRow resrow = (ResourceRow)picturesBindingSource.Current;

				if (!resrow.RowLock)
				{
					resourcer.TranslateProperty(resrow);
					pictureGrid.InvalidateRow(pictureGrid.CurrentRow.Index);
				}
			}
		}


		void ChangeTranslateStatusColor(TranslStatus status, DataGridViewCellPaintingEventArgs e)
		{
				// Изменение цвета ячейки перевода в случае несоответствия или отсутствия
				switch (status)
				{
					case TranslStatus.NEW:
						e.CellStyle.BackColor = Statics.NewColor;
						break;

					case TranslStatus.NO_TRANSLATE:
						e.CellStyle.BackColor = Statics.NoTranslateColor;
						break;

					case TranslStatus.QUASI_TRANSLATE:
						e.CellStyle.BackColor = Statics.QuasiTranslColor;
						break;
				}
		}


		private void stringGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// RowIndex -1 is the header row. Selected cells are skipped so the selection highlight
			// is not overwritten, and only the Original column is recoloured.
			if (e.RowIndex >= 0 && e.ColumnIndex == originalStringColumn.Index && (e.State & DataGridViewElementStates.Selected) == 0)
			{
				// This indexes the binding source by grid row index, which relies on both listing
				// rows in the same order.
				ResourceRow r = (ResourceRow)stringsBindingSource[e.RowIndex];
				ChangeTranslateStatusColor(r.Status, e);
			}
	}


		private void propertyGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Unlike the string grid, only rows with a negative TypeIndex get styled here: italic
			// and grey in every column, plus status colour on Original. Rows with a TypeIndex of 0
			// or more keep the default style and get no status colour.
			if (e.RowIndex >= 0)
			{
				ResourceRow r = (ResourceRow)propertiesBindingSource[e.RowIndex];

				if (r.TypeIndex < 0)
				{
					// The italic font is built once, from the font of the first cell painted this
					// way, and then reused for every later cell.
					if (italicFont == null) italicFont = new Font(e.CellStyle.Font, FontStyle.Italic);
					e.CellStyle.Font = italicFont;

					if ((e.State & DataGridViewElementStates.Selected) == 0)
					{
						e.CellStyle.ForeColor = Color.Gray;

						if (e.ColumnIndex == originalPropertyColumn.Index)
							ChangeTranslateStatusColor(r.Status, e);
					}
				}
			}
		}


		private void pictureGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// The picture grid follows the property grid's painting rule exactly, including
				// sharing the same italicFont.
				ResourceRow r = (ResourceRow)picturesBindingSource[e.RowIndex];

				if (r.TypeIndex < 0)
				{
					if (italicFont == null) italicFont = new Font(e.CellStyle.Font, FontStyle.Italic);
					e.CellStyle.Font = italicFont;

					if ((e.State & DataGridViewElementStates.Selected) == 0)
					{
						e.CellStyle.ForeColor = Color.Gray;

						if (e.ColumnIndex == originalPictureColumn.Index)
							ChangeTranslateStatusColor(r.Status, e);
					}
				}
			}
		}


		/// <summary>
		/// Tabs are compared by reference. An unmatched tab yields null, and every caller skips its
		/// work in that case.
		/// </summary>
		private DataGridView SelectedGrid()
		{
			DataGridView grid = null;

			if (tabResources.SelectedTab == tabString)
				grid = stringGrid;
			else if (tabResources.SelectedTab == tabProperty)
				grid = propertyGrid;
			else if (tabResources.SelectedTab == tabPicture)
				grid = pictureGrid;

			return grid;
		}


		/// <summary> Восстановить оригинальное значение перевода. </summary>
		internal void RestoreOriginal()
		{
			DataGridView grid = SelectedGrid();

			if (grid != null)
			{
				var selectedRows = grid.SelectedRows;

				// With no whole rows selected, as in cell selection, the action falls back to the
				// binding source's current row, which an empty grid does not have.
				if (selectedRows.Count == 0 && ((BindingSource)grid.DataSource).Current != null)
					resourcer.RestoreRow((ResourceRow)((BindingSource)grid.DataSource).Current);
				else
				{
					// Each grid row index is mapped back into the binding source to get the
					// ResourceRow behind it.
					foreach (DataGridViewRow row in grid.SelectedRows)
						resourcer.RestoreRow((ResourceRow)((BindingSource)grid.DataSource)[row.Index]);
				}

				// Refresh repaints the whole grid, so the CellPainting handlers recolour every
				// changed row.
				grid.Refresh();
			}
		}


		internal void SetStatus(TranslStatus translStatus)
		{
			DataGridView grid = SelectedGrid();

			if (grid != null)
			{
				var selectedRows = grid.SelectedRows;

				if (selectedRows.Count == 0)
					resourcer.SetStatus((ResourceRow)((BindingSource)grid.DataSource).Current, translStatus);
				else
				{
					foreach (DataGridViewRow row in selectedRows)
					{
						// Each row from SelectedRows is checked again for the Selected state
						// before its status is changed.
						if ((row.GetState(row.Index) & DataGridViewElementStates.Selected) != 0)
							resourcer.SetStatus((ResourceRow)((BindingSource)grid.DataSource)[row.Index], translStatus);
					}
				}

				grid.Refresh();
			}
		}


		/// <summary> Блокировать выделенные строки таблицы. </summary>
		internal void LockSelected(bool locking)
		{
			// Locking follows the same row selection as SetStatus, but it sets RowLock on the row
			// object itself, which the double-click handlers then respect.
			DataGridView grid = SelectedGrid();

			if (grid != null)
			{
				var selectedRows = grid.SelectedRows;

				// An empty grid has no current row, and nothing is locked.
				if (selectedRows.Count == 0 && ((BindingSource)grid.DataSource).Current != null)
					((ResourceRow)((BindingSource)grid.DataSource).Current).RowLock = locking;
				else
				{
					foreach (DataGridViewRow row in selectedRows)
					{
						if ((row.GetState(row.Index) & DataGridViewElementStates.Selected) != 0)
							((ResourceRow)((BindingSource)grid.DataSource)[row.Index]).RowLock = locking;
					}
				}

				grid.Refresh();
			}
		}


		internal ContextMenuStrip GridContextMenu
		{
			set
			{
				// This property is set-only; one menu instance is shared by all three grids.
				stringGrid.ContextMenuStrip = value;
				propertyGrid.ContextMenuStrip = value;
				pictureGrid.ContextMenuStrip = value;
			}
		}


		#endregion


		/// <summary> Clean up any resources being used. </summary>
		/// <param name="disposing"> True if managed resources should be disposed; otherwise, false. </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// italicFont is not in the components container, so it has to be disposed here
			// separately.
			if (disposing && italicFont != null) italicFont.Dispose();
			base.Dispose(disposing);
		}


		#region Component Designer generated code


		/// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ResourcesView));
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			tabResources = new TabControl();
			tabString = new TabPage();
			stringGrid = new DataGridView();
			rowLockStringColumn = new DataGridViewCheckBoxColumn();
			keyStringColumn = new DataGridViewTextBoxColumn();
			originalStringColumn = new DataGridViewTextBoxColumn();
			translateStringColumn = new DataGridViewTextBoxColumn();
			stringsBindingSource = new BindingSource(components);
			tabProperty = new TabPage();
			propertyGrid = new DataGridView();
			typeNamePropertyColumn = new DataGridViewTextBoxColumn();
			rowLockPropertyColumn = new DataGridViewCheckBoxColumn();
			keyPropertyColumn = new DataGridViewTextBoxColumn();
			originalPropertyColumn = new DataGridViewTextBoxColumn();
			translatePropertyColumn = new DataGridViewTextBoxColumn();
			propertiesBindingSource = new BindingSource(components);
			tabPicture = new TabPage();
			pictureGrid = new DataGridView();
			typeNamePictureColumn = new DataGridViewTextBoxColumn();
			rowLockPictureColumn = new DataGridViewCheckBoxColumn();
			keyPictureColumn = new DataGridViewTextBoxColumn();
			originalPictureColumn = new DataGridViewTextBoxColumn();
			translatePictureColumn = new DataGridViewTextBoxColumn();
			picturesBindingSource = new BindingSource(components);
			tabResources.SuspendLayout();
			tabString.SuspendLayout();
			((ISupportInitialize)stringGrid).BeginInit();
			((ISupportInitialize)stringsBindingSource).BeginInit();
			tabProperty.SuspendLayout();
			((ISupportInitialize)propertyGrid).BeginInit();
			((ISupportInitialize)propertiesBindingSource).BeginInit();
			tabPicture.SuspendLayout();
			((ISupportInitialize)pictureGrid).BeginInit();
			((ISupportInitialize)picturesBindingSource).BeginInit();
			SuspendLayout();
			tabResources.Controls.Add(tabString);
			tabResources.Controls.Add(tabProperty);
			tabResources.Controls.Add(tabPicture);
			resources.ApplyResources(tabResources, "tabResources");
			tabResources.Multiline = true;
			tabResources.Name = "tabResources";
			tabResources.SelectedIndex = 0;
			tabString.Controls.Add(stringGrid);
			resources.ApplyResources(tabString, "tabString");
			tabString.Name = "tabString";
			tabString.UseVisualStyleBackColor = true;
			stringGrid.AllowUserToAddRows = false;
			stringGrid.AllowUserToDeleteRows = false;
			stringGrid.AutoGenerateColumns = false;
			stringGrid.BackgroundColor = SystemColors.Window;
			stringGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			stringGrid.Columns.AddRange(new DataGridViewColumn[] {
				rowLockStringColumn,
				keyStringColumn,
				originalStringColumn,
				translateStringColumn});
			stringGrid.DataSource = stringsBindingSource;
			resources.ApplyResources(stringGrid, "stringGrid");
			stringGrid.Name = "stringGrid";
			stringGrid.CellDoubleClick += new DataGridViewCellEventHandler(stringGrid_CellDoubleClick);
			stringGrid.CellPainting += new DataGridViewCellPaintingEventHandler(stringGrid_CellPainting);
			rowLockStringColumn.DataPropertyName = "RowLock";
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle17.BackColor = SystemColors.Control;
			dataGridViewCellStyle17.NullValue = false;
			rowLockStringColumn.DefaultCellStyle = dataGridViewCellStyle17;
			resources.ApplyResources(rowLockStringColumn, "rowLockStringColumn");
			rowLockStringColumn.Name = "rowLockStringColumn";
			keyStringColumn.DataPropertyName = "Key";
			dataGridViewCellStyle18.BackColor = SystemColors.Control;
			keyStringColumn.DefaultCellStyle = dataGridViewCellStyle18;
			resources.ApplyResources(keyStringColumn, "keyStringColumn");
			keyStringColumn.Name = "keyStringColumn";
			keyStringColumn.ReadOnly = true;
			originalStringColumn.DataPropertyName = "Original";
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			originalStringColumn.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(originalStringColumn, "originalStringColumn");
			originalStringColumn.Name = "originalStringColumn";
			originalStringColumn.ReadOnly = true;
			translateStringColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			translateStringColumn.DataPropertyName = "Translate";
			resources.ApplyResources(translateStringColumn, "translateStringColumn");
			translateStringColumn.Name = "translateStringColumn";
			translateStringColumn.ReadOnly = true;
			stringsBindingSource.DataSource = typeof(ResourceRow);
			stringsBindingSource.Filter = "Visibility=0";
			tabProperty.Controls.Add(propertyGrid);
			resources.ApplyResources(tabProperty, "tabProperty");
			tabProperty.Name = "tabProperty";
			tabProperty.UseVisualStyleBackColor = true;
			propertyGrid.AllowUserToAddRows = false;
			propertyGrid.AllowUserToDeleteRows = false;
			propertyGrid.AutoGenerateColumns = false;
			propertyGrid.BackgroundColor = SystemColors.Window;
			propertyGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			propertyGrid.Columns.AddRange(new DataGridViewColumn[] {
				typeNamePropertyColumn,
				rowLockPropertyColumn,
				keyPropertyColumn,
				originalPropertyColumn,
				translatePropertyColumn});
			propertyGrid.DataSource = propertiesBindingSource;
			resources.ApplyResources(propertyGrid, "propertyGrid");
			propertyGrid.Name = "propertyGrid";
			propertyGrid.CellDoubleClick += new DataGridViewCellEventHandler(propertyGrid_CellDoubleClick);
			propertyGrid.CellPainting += new DataGridViewCellPaintingEventHandler(propertyGrid_CellPainting);
			typeNamePropertyColumn.DataPropertyName = "TypeName";
			dataGridViewCellStyle19.BackColor = SystemColors.Control;
			typeNamePropertyColumn.DefaultCellStyle = dataGridViewCellStyle19;
			resources.ApplyResources(typeNamePropertyColumn, "typeNamePropertyColumn");
			typeNamePropertyColumn.Name = "typeNamePropertyColumn";
			typeNamePropertyColumn.ReadOnly = true;
			rowLockPropertyColumn.DataPropertyName = "RowLock";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.NullValue = false;
			rowLockPropertyColumn.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(rowLockPropertyColumn, "rowLockPropertyColumn");
			rowLockPropertyColumn.Name = "rowLockPropertyColumn";
			keyPropertyColumn.DataPropertyName = "Key";
			dataGridViewCellStyle20.BackColor = SystemColors.Control;
			keyPropertyColumn.DefaultCellStyle = dataGridViewCellStyle20;
			resources.ApplyResources(keyPropertyColumn, "keyPropertyColumn");
			keyPropertyColumn.Name = "keyPropertyColumn";
			keyPropertyColumn.ReadOnly = true;
			originalPropertyColumn.DataPropertyName = "Original";
			dataGridViewCellStyle5.BackColor = SystemColors.Control;
			originalPropertyColumn.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(originalPropertyColumn, "originalPropertyColumn");
			originalPropertyColumn.Name = "originalPropertyColumn";
			originalPropertyColumn.ReadOnly = true;
			translatePropertyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			translatePropertyColumn.DataPropertyName = "Translate";
			resources.ApplyResources(translatePropertyColumn, "translatePropertyColumn");
			translatePropertyColumn.Name = "translatePropertyColumn";
			translatePropertyColumn.ReadOnly = true;
			propertiesBindingSource.DataSource = typeof(ResourceRow);
			tabPicture.Controls.Add(pictureGrid);
			resources.ApplyResources(tabPicture, "tabPicture");
			tabPicture.Name = "tabPicture";
			tabPicture.UseVisualStyleBackColor = true;
			pictureGrid.AllowUserToAddRows = false;
			pictureGrid.AllowUserToDeleteRows = false;
			pictureGrid.AutoGenerateColumns = false;
			pictureGrid.BackgroundColor = SystemColors.Window;
			pictureGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			pictureGrid.Columns.AddRange(new DataGridViewColumn[] {
				typeNamePictureColumn,
				rowLockPictureColumn,
				keyPictureColumn,
				originalPictureColumn,
				translatePictureColumn});
			pictureGrid.DataSource = picturesBindingSource;
			resources.ApplyResources(pictureGrid, "pictureGrid");
			pictureGrid.Name = "pictureGrid";
			pictureGrid.CellDoubleClick += new DataGridViewCellEventHandler(pictureGrid_CellDoubleClick);
			pictureGrid.CellPainting += new DataGridViewCellPaintingEventHandler(pictureGrid_CellPainting);
			typeNamePictureColumn.DataPropertyName = "TypeName";
			dataGridViewCellStyle6.BackColor = SystemColors.Control;
			typeNamePictureColumn.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(typeNamePictureColumn, "typeNamePictureColumn");
			typeNamePictureColumn.Name = "typeNamePictureColumn";
			typeNamePictureColumn.ReadOnly = true;
			rowLockPictureColumn.DataPropertyName = "RowLock";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = SystemColors.Control;
			dataGridViewCellStyle7.NullValue = false;
			rowLockPictureColumn.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(rowLockPictureColumn, "rowLockPictureColumn");
			rowLockPictureColumn.Name = "rowLockPictureColumn";
			keyPictureColumn.DataPropertyName = "Key";
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			keyPictureColumn.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(keyPictureColumn, "keyPictureColumn");
			keyPictureColumn.Name = "keyPictureColumn";
			keyPictureColumn.ReadOnly = true;
			originalPictureColumn.DataPropertyName = "Original";
			dataGridViewCellStyle8.BackColor = SystemColors.Control;
			originalPictureColumn.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(originalPictureColumn, "originalPictureColumn");
			originalPictureColumn.Name = "originalPictureColumn";
			originalPictureColumn.ReadOnly = true;
			translatePictureColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			translatePictureColumn.DataPropertyName = "Translate";
			resources.ApplyResources(translatePictureColumn, "translatePictureColumn");
			translatePictureColumn.Name = "translatePictureColumn";
			translatePictureColumn.ReadOnly = true;
			picturesBindingSource.DataSource = typeof(ResourceRow);
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tabResources);
			Name = "ResourcesView";
			Load += new EventHandler(ResourcesView_Load);
			tabResources.ResumeLayout(false);
			tabString.ResumeLayout(false);
			((ISupportInitialize)stringGrid).EndInit();
			((ISupportInitialize)stringsBindingSource).EndInit();
			tabProperty.ResumeLayout(false);
			((ISupportInitialize)propertyGrid).EndInit();
			((ISupportInitialize)propertiesBindingSource).EndInit();
			tabPicture.ResumeLayout(false);
			((ISupportInitialize)pictureGrid).EndInit();
			((ISupportInitialize)picturesBindingSource).EndInit();
			ResumeLayout(false);
		}

		#endregion


		private BasePage tabPage;
		private string pageName;
		/// <summary>
		/// The node is kept so that each string double-click can reach the project's current
		/// working dictionary.
		/// </summary>
		private ProjectNode node;
		/// <summary>
		/// The resourcer owns the three bound lists and every translate, restore, status and save
		/// operation.
		/// </summary>
		private LocResourcer resourcer;
		// The italic font of rows without an editor, made once for both grids.
		private Font italicFont = null;

		/// <summary>
		/// The tab fields are what SelectedGrid compares against tabResources.SelectedTab.
		/// </summary>
		private TabPage tabString; private DataGridView stringGrid;
		private TabPage tabProperty; private DataGridView propertyGrid;
		private TabPage tabPicture; private DataGridView pictureGrid;
		private TabControl tabResources; private BindingSource stringsBindingSource;
		private BindingSource propertiesBindingSource; private BindingSource picturesBindingSource;

		private IContainer components = null;
		private DataGridViewCheckBoxColumn rowLockStringColumn;
		private DataGridViewTextBoxColumn keyStringColumn;
		private DataGridViewTextBoxColumn originalStringColumn;
		private DataGridViewTextBoxColumn translateStringColumn;
		private DataGridViewCheckBoxColumn rowLockPropertyColumn;
		private DataGridViewTextBoxColumn typeNamePropertyColumn;
		private DataGridViewTextBoxColumn keyPropertyColumn;
		private DataGridViewTextBoxColumn originalPropertyColumn;
		private DataGridViewTextBoxColumn translatePropertyColumn;
		private DataGridViewCheckBoxColumn rowLockPictureColumn;
		private DataGridViewTextBoxColumn typeNamePictureColumn;
		private DataGridViewTextBoxColumn keyPictureColumn;
		private DataGridViewTextBoxColumn originalPictureColumn;
		private DataGridViewTextBoxColumn translatePictureColumn;
	}
}
