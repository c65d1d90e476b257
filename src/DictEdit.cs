/*
 * Edits one dictionary entry in a dialog: an original text, its language, and a list of
 * translations of which one is marked default. The constructor fills the EditTransl table either
 * from an existing dictionary row or from the given text, and grid, text box and combo events set
 * the modified flag. On closing with OK after changes, the entry is checked and written back
 * through the dictionary: the default translation first, then the remaining ones as second
 * translates. Window position, size and splitter distance are saved to settings on closing and
 * restored on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.Utils;

namespace Localize.Net
{
    partial class DictEdit : Form
    {
        /// <summary>
        /// Target dictionary, used only when saving in DictEdit_FormClosing.
        /// </summary>
        ILocDictionary dictionary;
        /// <summary>
        /// Set by every edit event; the entry is written only when this is true as the form closes
        /// with OK.
        /// </summary>
        bool modified = false;
        /// <summary>
        /// Entry being edited; null means a new entry, which NewDictionaryRow creates on save.
        /// </summary>
        LocDictStruct2.DictionaryRow dRow = null;
        public DictEdit(ILocDictionary dictionary, LocDictStruct2.DictionaryRow row, string origText, string origLang)
        {
            InitializeComponent();
            this.dictionary = dictionary;

            // полчить список всех языков
            foreach (CultureInfo customCulture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // Skips the invariant culture, whose name is empty.
                if (customCulture.Name.Length > 0)
                    languageCombo.Items.Add(customCulture.Name);
            }
            // May raise languageCombo_TextChanged and set modified, so the flag is reset just
            // after.
            languageCombo.Text = origLang;

            modified = false;
            // Mono's grid starts a new row as soon as it is bound, which takes the place of the
            // rows added below: the grid is bound again once they are there.
            translGrid.DataSource = null;
            // Discards any pending edit before the table is cleared and refilled.
            bindingTranslates.CancelEdit();
            dictEditSet.Clear();
            dRow = row;
            if (row != null)
            {
                this.origText.Text = row.OrigText;
                // The main translation goes in as the default row, and each second translation
                // follows as a non-default row.
                dictEditSet.EditTransl.AddEditTranslRow(true, row.TranslText);
                LocDictStruct2.SecondsRow[] secondsRows = row.GetSecondsRows();
                if (secondsRows.Length > 0)
                {
                    foreach (LocDictStruct2.SecondsRow sRow in secondsRows)
                        dictEditSet.EditTransl.AddEditTranslRow(false, sRow.TranslText);
                }
                // DictEdit_Load clears this again, so only edits made after the form opens cause a
                // save.
                modified = true;
            }
            else
            {
                this.origText.Text = origText;
                // For a new entry, the original text itself is the initial default translation.
                dictEditSet.EditTransl.AddEditTranslRow(true, origText);
            }
            translGrid.DataSource = bindingTranslates;
            translGrid.Select();
        }

        private void DictEdit_Load(object sender, EventArgs e)
        {
            // восстановить положение формы
            Location = Properties.Settings.Default.DictEditLocation;
            Size = Properties.Settings.Default.DictEditSize;
            // Restores the layout that DictEdit_FormClosing stored.
            mainSplit.SplitterDistance = Properties.Settings.Default.DictEditSplitDistance;
            // если место по прежнему нет
            if (Location.IsEmpty)
                SetBounds((Screen.PrimaryScreen.WorkingArea.Width - Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - Size.Height) / 2, Size.Width, Size.Height);
            // Clears the flag set by the constructor and by rebinding the grid, so opening and
            // closing without changes writes nothing.
            modified = false;
        }

        private void DictEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The layout is saved whatever the dialog result.
            Properties.Settings.Default.DictEditLocation = Location;
            Properties.Settings.Default.DictEditSize = Size;
            Properties.Settings.Default.DictEditSplitDistance = mainSplit.SplitterDistance;
            if (DialogResult == DialogResult.OK && modified)
            {
                if (origText.Text.Length == 0)
                {
                    MessageBox.Show(Properties.Resources.OrigEmpty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling the close keeps the dialog open so the user can correct the
                    // input.
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
                else if (dictEditSet.EditTransl.Count == 0)
                {
                    MessageBox.Show(Properties.Resources.EmptyTranslates, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
                else //если все правильно
                {
                    if (dRow == null)
                        dRow = dictionary.NewDictionaryRow(languageCombo.Text, origText.Text);
                    // GetTranslText runs before the seconds are collected so that some row is
                    // flagged default for the filter below.
                    dictionary.UpdateDictionaryRow(dRow, languageCombo.Text, origText.Text, GetTranslText());
                    // One slot for every row but the default; for example, three rows with one
                    // default give two second translates.
                    string[] seconds = new string[dictEditSet.EditTransl.Count-1];
                    int i = 0;
                    foreach (DictEditSet.EditTranslRow row in dictEditSet.EditTransl)
                        if (!row.Default) seconds[i++] = row.Translate;
                    //обновим запись в словаре
                    dictionary.UpdateSecondTranslates(dRow, seconds);
                }
            }
        }

        private void languageCombo_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        public string SelectedTranslate
        {
            get
            {
                // Returns an empty string when no row is current.
                if (bindingTranslates.Current == null) return "";
                else return ((DictEditSet.EditTranslRow)((DataRowView)bindingTranslates.Current).Row).Translate;
            }
        }

        private void menuDeleteRow_Click(object sender, EventArgs e)
        {
            // Removing a row raises RowsRemoved, which sets modified.
            if (bindingTranslates.Current != null) bindingTranslates.Remove(bindingTranslates.Current);
        }

        private void translGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When a checkbox edit ends, every row other than the current one loses its default
            // flag, leaving the edited row as the only candidate.
            if (e.ColumnIndex == defaultDataGridViewCheckBoxColumn.Index) //если изменилась галочка, то снять со всех остальных рядов
                foreach (DataRowView row in bindingTranslates) //снимем флаг дефолтности со всех остальных
                    if (row != bindingTranslates.Current)
                        ((DictEditSet.EditTranslRow)row.Row).Default = false;
            modified = true;
        }

        private void translGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            modified = true;
        }

        private void translGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            modified = true;
        }

        private void origText_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// получить перевод, отмеченный как дефолтный
        /// </summary>
        private string GetTranslText()
        {
            // Returns the first row flagged default; if none is flagged, row 0 is marked default
            // and returned, and an empty table yields an empty string.
            foreach (DictEditSet.EditTranslRow row in dictEditSet.EditTransl)
                if (row.Default) return row.Translate;
            if (dictEditSet.EditTransl.Count > 0)
            {
                dictEditSet.EditTransl[0].Default = true;
                return dictEditSet.EditTransl[0].Translate;
            }
            return "";
        }


    }
}
