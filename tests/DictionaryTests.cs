/*
 * Exercises the program's XML dictionary in several ways: through ILocDictionary directly, through
 * DictPage and DictEdit, through the SelectDictForm picker, and through the main window's
 * commands. Dialogs are answered by handlers registered with TestProgram.WhenShown and
 * AnswerMessageBox before the call that shows them. Helpers open a dictionary by name and
 * language, add entries with second translations, read the seconds back, and write grid values the
 * way user edits do. Each test gets its own random dictionary name, and Dispose deletes the files
 * by that prefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	public class DictionaryTests : IDisposable
	{
		// The dictionaries live beside the program: each test uses its own name and removes its files.
		private readonly string name = "test" + Guid.NewGuid().ToString("N").Substring(0, 8);

		public void Dispose()
		{
			DeleteFiles(name);
		}

		internal static void DeleteFiles(string name)
		{
			// The pattern name*.dict.xml also catches files whose names only start with this name,
			// such as those left by renaming to name + "new".
			foreach (string file in Directory.GetFiles(TestProgram.Folder, name + "*.dict.xml"))
				File.Delete(file);
		}

		/// <summary>
		/// The program's own dictionary as DictManager finds it beside the program.
		/// </summary>
		internal static DictManager Manager()
		{
			TestProgram.Start();
			// Single fails unless exactly one manager has this title.
			return DictManager.DictManagerList.Single(m => m.Title == "Localize.Net XML dictionary");
		}

		internal static ILocDictionary Open(string name, string language)
		{
			ILocDictionary dictionary = Manager().GetDictInstance();
			// Tests call this again after a save to read the file back into a new instance.
			dictionary.OpenName(name, language);
			return dictionary;
		}

		internal static LocDictStruct2.DictionaryRow Add(ILocDictionary dictionary, string language, string origText, string translText, params string[] seconds)
		{
			LocDictStruct2.DictionaryRow row = dictionary.NewDictionaryRow(language, origText);
			// The texts and seconds are set through the dictionary rather than the row setters;
			// the page caption gains an asterisk after Add, so these calls count as changes.
			dictionary.UpdateDictionaryRow(row, language, origText, translText);
			dictionary.UpdateSecondTranslates(row, seconds);
			return row;
		}

		internal static string[] Seconds(LocDictStruct2.DictionaryRow row)
		{
			return row.GetSecondsRows().Select(s => s.TranslText).ToArray();
		}

		/// <summary>
		/// Writes a translation row as the grid writes a typed row (index past the end: a new row).
		/// </summary>
		internal static void SetTranslation(DictEdit edit, int index, string text)
		{
			BindingSource translations = (BindingSource)Grid(edit).DataSource;
			// When index is at or past the count, AddNew appends a row; with one row present,
			// index 1 appends. Only index 0 is written as Default.
			DataRowView row = index < translations.Count ? (DataRowView)translations[index] : (DataRowView)translations.AddNew();
			row["Default"] = index == 0;
			row["Translate"] = text;
			row.EndEdit();
		}

		/// <summary>
		/// Checks the Default cell of the row in the grid, as a click does.
		/// </summary>
		private static void CheckDefault(DictEdit edit, int index)
		{
			DataGridView grid = Grid(edit);
			grid.CurrentCell = grid.Rows[index].Cells[0];
			grid.BeginEdit(false);
			IDataGridViewEditingCell cell = (IDataGridViewEditingCell)grid.CurrentCell;
			// Setting the editing cell's formatted value and its changed flag between BeginEdit
			// and EndEdit commits true the way a click on the check box would.
			cell.EditingCellFormattedValue = true;
			cell.EditingCellValueChanged = true;
			grid.EndEdit();
		}

		private static DataGridView Grid(DictEdit edit)
		{
			return (DataGridView)edit.Controls.Find("translGrid", true)[0];
		}

		[Fact]
		public void PickerCreatesNewDictionaryAndListsIt()
		{
			DictManager manager = Manager();
			List<string> listed = null;
			// When the picker shows, the handler selects the manager, creates a name through the
			// nested text dialog, picks that name and accepts.
			TestProgram.WhenShown<SelectDictForm>(form =>
			{
				((ListBox)form.Controls.Find("dictionaryList", true)[0]).SelectedItem = manager;
				TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = name; edit.AcceptButton.PerformClick(); });
				((ToolStrip)form.Controls["toolStrip"]).Items["newDictNameBtn"].PerformClick();
				ListBox names = (ListBox)form.Controls.Find("nameList", true)[0];
				listed = names.Items.Cast<string>().ToList();
				names.SelectedItem = name;
				form.AcceptButton.PerformClick();
			});
			using (SelectDictForm picker = new SelectDictForm("de"))
			{
				Assert.Equal(DialogResult.OK, picker.ShowDialog());
				Assert.Same(manager, picker.DictManager);
				Assert.Equal(name, picker.DictionaryName);
			}
			Assert.Contains(name, listed);
			// The manager keeps the chosen name after the picker closes.
			Assert.Equal(name, manager.DictionaryName);
		}

		[Fact]
		public void NameIsListedOnlyForItsLanguage()
		{
			ILocDictionary dictionary = Open(name, "de");
			dictionary.SaveDictionary();

			Assert.Contains(name, dictionary.GetNameList("de"));
			Assert.DoesNotContain(name, dictionary.GetNameList("fr"));
			// "*" lists the names of every language.
			Assert.Contains(name, dictionary.GetNameList("*"));
		}

		[Fact]
		public void DictEditInsertsAndEditsEntry()
		{
			ILocDictionary dictionary = Open(name, "de");
			DictPage page = new DictPage(dictionary);
			bool keptOpen = false;
			TestProgram.WhenShown<DictEdit>(edit =>
			{
				TextBox orig = (TextBox)edit.Controls.Find("origText", true)[0];
				orig.Text = "x";
				// Typing and then clearing leaves the original empty. The first accept must then
				// bring a message box, and after OK the nested handler fills the dialog shown next
				// and sets keptOpen.
				orig.Text = "";
				TestProgram.AnswerMessageBox(DialogResult.OK, () => TestProgram.WhenShown<DictEdit>(again =>
				{
					keptOpen = true;
					orig.Text = "Open";
					SetTranslation(again, 0, "Öffnen");
					SetTranslation(again, 1, "Aufmachen");
					again.AcceptButton.PerformClick();
				}));
				edit.AcceptButton.PerformClick();
			});
			page.Insert();

			Assert.True(keptOpen);
			LocDictStruct2.DictionaryRow row = Assert.Single(dictionary.DictStruct.Dictionary.Cast<LocDictStruct2.DictionaryRow>());
			// The entry's language must be en, not the de the dictionary was opened with.
			Assert.Equal(new[] { "en", "Open", "Öffnen" }, new[] { row.Language, row.OrigText, row.TranslText });
			Assert.Equal(new[] { "Aufmachen" }, Seconds(row));
			Assert.EndsWith("*", page.Text);

			TestProgram.WhenShown<DictEdit>(edit =>
			{
				// Checking row 1 swaps the roles: Aufmachen becomes the main translation, Öffnen
				// moves into Seconds, and there is still only one entry.
				CheckDefault(edit, 1);
				edit.AcceptButton.PerformClick();
			});
			page.Edit();

			Assert.Equal("Aufmachen", row.TranslText);
			Assert.Equal(new[] { "Öffnen" }, Seconds(row));
			Assert.Single(dictionary.DictStruct.Dictionary.Cast<DataRow>());
		}

		[Fact]
		public void DeleteRemovesEntry()
		{
			ILocDictionary dictionary = Open(name, "de");
			Add(dictionary, "en", "Open", "Öffnen", "Aufmachen");
			Add(dictionary, "en", "Close", "Schließen");
			dictionary.SaveDictionary();
			DictPage page = new DictPage(dictionary);

			// The Yes answer is queued before Delete, which asks for confirmation.
			TestProgram.AnswerMessageBox(DialogResult.Yes);
			page.Delete();

			Assert.Null(dictionary.FindRow("en", "Open"));
			Assert.NotNull(dictionary.FindRow("en", "Close"));
			Assert.EndsWith("*", page.Text);
			page.Save();
			// Reopening after Save shows the deletion reached the file.
			Assert.Equal(new[] { "Close" }, Open(name, "de").DictStruct.Dictionary.Cast<LocDictStruct2.DictionaryRow>().Select(r => r.OrigText));
		}

		[Fact]
		public void SaveAndReopenKeepsEntries()
		{
			ILocDictionary dictionary = Open(name, "de");
			DictPage page = new DictPage(dictionary);
			Add(dictionary, "en", "Open", "Öffnen", "Aufmachen", "Eröffnen");
			// Line breaks inside texts must survive saving and reopening unchanged.
			Add(dictionary, "fr", "Deux\r\nlignes", "Zwei\r\nZeilen");
			Assert.EndsWith("*", page.Text);

			page.Save();

			Assert.False(page.Text.EndsWith("*"));
			// After Save every row is accepted and reads Unchanged.
			Assert.All(dictionary.DictStruct.Dictionary.Cast<DataRow>(), r => Assert.Equal(DataRowState.Unchanged, r.RowState));
			ILocDictionary reopened = Open(name, "de");
			Assert.Equal(2, reopened.DictStruct.Dictionary.Count);
			Assert.Equal(new[] { "Aufmachen", "Eröffnen" }, Seconds(reopened.FindRow("en", "Open")));
			Assert.Equal("Zwei\r\nZeilen", reopened.AutoTranslate("Deux\r\nlignes", "fr"));
			Assert.Equal(DataRowState.Unchanged, reopened.FindRow("en", "Open").RowState);
		}

		[Fact]
		public void RenamedDictionaryKeepsEntries()
		{
			ILocDictionary dictionary = Open(name, "de");
			Add(dictionary, "en", "Open", "Öffnen");
			dictionary.SaveDictionary();

			dictionary.Rename(name, name + "new", "de");

			Assert.Equal(new[] { name + "new" }, dictionary.GetNameList("de").Where(n => n.StartsWith(name)));
			Assert.Equal("Öffnen", Open(name + "new", "de").AutoTranslate("Open", "en"));
			// An empty name would leave a file that no list shows.
			dictionary.Rename(name + "new", "", "de");
			// The old name is still listed, so the rename to an empty name had no effect.
			Assert.Contains(name + "new", dictionary.GetNameList("de"));
		}

		[Fact]
		public void LookupMatchesLanguageAndOriginal()
		{
			ILocDictionary dictionary = Open(name, "de");
			Add(dictionary, "en", "Open", "Öffnen");
			Add(dictionary, "fr", "Open", "Offen");

			Assert.Equal("Offen", dictionary.FindRow("fr", "Open").TranslText);
			Assert.Equal("Öffnen", dictionary.AutoTranslate("Open", "en"));
			Assert.Null(dictionary.AutoTranslate("Open", "it"));
			Assert.Null(dictionary.AutoTranslate("Close", "en"));
			// The lookup is case-sensitive on the original text: "open" does not find "Open".
			Assert.Null(dictionary.FindRow("en", "open"));
		}
			[Fact]
		public void MainWindowOpensShowsSavesAndClosesADictionary()
		{
			// Prepare gets null here, so the test opens its dictionary through the picker instead.
			MainWindow.Prepare(null);
			using (MainWindow window = new MainWindow())
			{
				window.SelectLanguage("de");
				TestProgram.WhenShown<SelectDictForm>(form =>
				{
					TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = name; edit.AcceptButton.PerformClick(); });
					((ToolStrip)form.Controls["toolStrip"]).Items["newDictNameBtn"].PerformClick();
					((ListBox)form.Controls.Find("nameList", true)[0]).SelectedItem = name;
					form.AcceptButton.PerformClick();
				});
				window.Execute("actionOpenDictionary");
				BindingSource list = window.Get<BindingSource>("dictListBinding");
				ILocDictionary dictionary = Assert.Single(list.Cast<DictionaryList>()).Dictionary;
				// The opened name combines the dictionary name with the language in parentheses.
				Assert.Equal(name + " (de)", dictionary.OpenedName);

				window.Execute("actionShowDictionary");
				window.Execute("actionShowDictionary");
				TabControl tabs = window.Get<TabControl>("projectTab");
				// Running the command twice still leaves two tabs, so the second run reuses the
				// page that is already open.
				Assert.Equal(2, tabs.TabCount);
				DictPage page = (DictPage)tabs.SelectedTab;
				Add(dictionary, "en", "Open", "Öffnen");
				Assert.EndsWith("*", page.Text);
				window.Execute("actionSave");
				Assert.False(page.Text.EndsWith("*"));
				Assert.Equal("Öffnen", Open(name, "de").FindRow("en", "Open").TranslText);

				// The key deletes through the grid's UserDeletingRow, which asks again after a No.
				DataGridView grid = (DataGridView)page.Controls.Find("dictGrid", true)[0];
				// OnUserDeletingRow is protected, so reflection is used to raise the event.
				MethodInfo deleting = typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance);
				DataGridViewRowCancelEventArgs no = new DataGridViewRowCancelEventArgs(grid.Rows[0]);
				TestProgram.AnswerMessageBox(DialogResult.No);
				deleting.Invoke(grid, new object[] { no });
				// No cancels the deletion. DoEvents lets the grid settle before the second
				// attempt, which is answered Yes.
				Assert.True(no.Cancel);
				TestProgram.DoEvents();
				DataGridViewRowCancelEventArgs yes = new DataGridViewRowCancelEventArgs(grid.Rows[0]);
				TestProgram.AnswerMessageBox(DialogResult.Yes);
				deleting.Invoke(grid, new object[] { yes });
				Assert.False(yes.Cancel);

				Add(dictionary, "en", "Close", "Schließen");
				string asked = null;
				TestProgram.AnswerMessageBox(DialogResult.No, null, text => asked = text);
				window.Execute("actionClosePage");
				// The close question must name the dictionary; after the No answer the page still
				// closes.
				Assert.Contains(name, asked);
				Assert.Equal(1, tabs.TabCount);
				// Closing the page keeps the dictionary in the list; only actionCloseDictionary
				// removes it.
				Assert.Single(list);
				window.Execute("actionCloseDictionary");
				Assert.Empty(list);
			}
		}
	}
}
