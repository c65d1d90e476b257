using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Localize.Net
{
	/// <summary>
	/// Selects the localization dictionary and the translation within it for a UI element
	/// </summary>
	internal partial class SelectDictForm : Form
	{
		/// <summary>
		/// Creates an instance
		/// </summary>
		/// <param name="lang">language of the UI element</param>
		public SelectDictForm(string lang)
		{
			InitializeComponent();
			
			directory = Path.GetDirectoryName(Application.ExecutablePath);
			langName = lang;

			//List binding
			dictionaryBinding.DataSource = Utils.DictManager.DictManagerList;
		}

		/// <summary>
		/// Bounds handling, was not able to do it in Windows Forms designer
		/// </summary>
		private void SelectDictForm_Load(object sender, EventArgs e)
		{
			Location = Properties.Settings.Default.DictListLocation;
			Size = Properties.Settings.Default.DictListSize;
			mainSplit.SplitterDistance = Properties.Settings.Default.SelectDictSplitDistance;

			//Center on first appearance
			if(Location.IsEmpty)
			{
				// A stored location of (0,0) counts as never saved, so the form is centred on the
				// primary working area.
				SetBounds(
					(Screen.PrimaryScreen.WorkingArea.Width - Size.Width) / 2, 
					(Screen.PrimaryScreen.WorkingArea.Height - Size.Height) / 2,
					Size.Width,
					Size.Height);
			}
		}

		/// <summary>
		/// Save current settings
		/// </summary>
		private void SelectDictForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Properties.Settings.Default.DictListLocation = Location;
			Properties.Settings.Default.DictListSize = Size;
			Properties.Settings.Default.SelectDictSplitDistance = mainSplit.SplitterDistance;

			//Do not close if there is no prefix selected
			if(DialogResult == DialogResult.OK)
			{
				// Cancelling the close keeps the dialog open while OK has no name selected.
				// Otherwise the chosen prefix is copied to the manager so it outlives the dialog.
				if(nameList.SelectedItem == null)
					e.Cancel = true;
				else if(manager != null)
					manager.DictionaryName = DictionaryName;
			}
		}

		private void fileList_DoubleClick(object sender, EventArgs e)
		{
			// Double-click and the Select menu item go through the OK button, so the FormClosing
			// check still applies.
			okBtn.PerformClick();
		}

		internal Utils.DictManager DictManager
		{ get { return manager; } }

		/// <summary>
		/// This value applicable only after the form is closed with DialogResult.OK
		/// </summary>
		public string DictionaryName
		{ get { return manager.WorkDictInstance.GetNamePrefix(nameList.SelectedItem.ToString()); } }


		private void dictionaryBinding_CurrentItemChanged(object sender, EventArgs e)
		{
			// CurrentItemChanged also fires when the current item is edited, so the list is
			// reloaded only when a different manager becomes current.
			if(manager != (Utils.DictManager)dictionaryBinding.Current)
			{
				manager = (Utils.DictManager)dictionaryBinding.Current;
				toolStrip.Enabled = manager != null;
			
				RefreshNameList();
			}
		}

		private void RefreshNameList()
		{
			// Requires a non-null manager. Selecting the first name keeps OK enabled, and an empty
			// list disables edit and delete.
			List<string> prefixList = manager.WorkDictInstance.GetNameList(langName);

			nameList.DataSource = prefixList;
			if(nameList.Items.Count > 0)
				nameList.SelectedIndex = 0;

			editDictBtn.Enabled = nameList.Items.Count > 0;
			deleteDictBtn.Enabled = nameList.Items.Count > 0;
		}

		private void newDictNameBtn_Click(object sender, EventArgs e)
		{
			if(manager != null)
			{
				SingleTextEdit ste = new SingleTextEdit();
				ste.Text = Properties.Resources.NewDictionaryName;
				if(ste.ShowDialog(this) == DialogResult.OK)
				{
					//Creates the new dictionary
					manager.WorkDictInstance.OpenName(ste.Result, langName);

					//It contains some brand new items, so to exist the corresponding XML it should be saved.
					manager.WorkDictInstance.SaveDictionary();

					RefreshNameList();
				}
				ste.Dispose();
			}
		}

		private void removeDictBtn_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter at the prompt does not delete the set.
			if(manager != null && nameList.SelectedItem != null &&
				MessageBox.Show(Properties.Resources.RemoveDictionary, 
				Properties.Resources.Question, 
				MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button2) == DialogResult.Yes) 
			{
				manager.WorkDictInstance.Remove(nameList.SelectedItem.ToString(), langName);
				RefreshNameList();
			}

		}

		private void editDictBtn_Click(object sender, EventArgs e)
		{
			if(manager != null && nameList.SelectedItem != null)
			{
				// The list shows names, but the edit box and Rename work with the prefix derived
				// from the selected name.
				string oldPrefix = manager.WorkDictInstance.GetNamePrefix(nameList.SelectedItem.ToString());

				SingleTextEdit ste = new SingleTextEdit();
				ste.Text = Properties.Resources.NewDictionaryName;
				ste.Result = oldPrefix;
				// An unchanged name skips Rename. The comparison is case-sensitive.
				if(ste.ShowDialog(this) == DialogResult.OK && oldPrefix.CompareTo(ste.Result) != 0)
				{
					manager.WorkDictInstance.Rename(oldPrefix, ste.Result, langName);
					RefreshNameList();
				}
				ste.Dispose();
			}
		}

		private void nameList_SelectedIndexChanged(object sender, EventArgs e)
		{
			okBtn.Enabled = nameList.SelectedItem != null;
		}						

		private string langName;
		private string directory;
		private Utils.DictManager manager = null;
	}
}
