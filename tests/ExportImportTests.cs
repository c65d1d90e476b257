/*
 * Exercises a dictionary page's export and import through the real dialog, using a tab-separated
 * text file. Each test opens a dictionary under a name unique to the instance and fills it through
 * DictionaryTests helpers. It then either calls Run on a bare page or first shows the page in a
 * form through ShowPage, so that its grid has rows to select. Dispose closes that form, if there
 * is one, and deletes the dictionary's files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	public class ExportImportTests : IDisposable
	{
		/// <summary>
		/// Eight hex digits of a fresh GUID keep each test's dictionary files apart from those of
		/// other tests.
		/// </summary>
		private readonly string name = "test" + Guid.NewGuid().ToString("N").Substring(0, 8);
		/// <summary>
		/// Each instance gets its own work folder, so the export files of different tests never
		/// collide.
		/// </summary>
		private readonly string file = Path.Combine(TestProgram.NewWorkFolder(), "dict.txt");
		/// <summary>
		/// Set only by ShowPage; tests that build a DictPage without showing it leave this null,
		/// which Dispose checks.
		/// </summary>
		private Form host;

		public void Dispose()
		{
			if (host != null)
				host.Close();
			DictionaryTests.DeleteFiles(name);
		}

		/// <summary>
		/// The dictionary's tab as the main window holds it, shown so that its grid has rows.
		/// </summary>
		private DictPage ShowPage(ILocDictionary dictionary)
		{
			DictPage page = new DictPage(dictionary);
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			tabs.TabPages.Add(page);
			host = new Form();
			host.Controls.Add(tabs);
			host.Show();
			// The form is shown and events are pumped before returning, so the grid has built its
			// rows before a test selects any.
			TestProgram.DoEvents();
			return page;
		}

		private static DataGridView Grid(DictPage page)
		{
			return (DataGridView)page.Controls.Find("dictGrid", true)[0];
		}

		/// <summary>
		/// Runs the page's export/import dialog with the program's own module on the file.
		/// </summary>
		private void Run(DictPage page, bool export)
		{
			// The handler is queued before page.ExportImport opens the dialog. It then picks the
			// module, the direction and the file, and accepts.
			TestProgram.WhenShown<ExportImportForm>(form =>
			{
				ComboBox modules = (ComboBox)form.Controls["moduleCombo"];
				// Single throws if the module list lacks this module or holds it more than once.
				modules.SelectedItem = modules.Items.Cast<ExpImpInfo>().Single(m => m.ExpImpName == "Text file (tab-separated)");
				((RadioButton)form.Controls[export ? "exportRadio" : "importRadio"]).Checked = true;
				form.Controls["fileText"].Text = file;
				form.AcceptButton.PerformClick();
			});
			page.ExportImport();
		}

		[Fact]
		public void ExportWritesAllEntries()
		{
			ILocDictionary dictionary = DictionaryTests.Open(name, "de");
			DictionaryTests.Add(dictionary, "en", "Open", "Öffnen", "Aufmachen");
			// Tab, CR and LF inside the original must be written escaped as \t, \r and \n, so that
			// one entry stays on one line with its columns intact.
			DictionaryTests.Add(dictionary, "en", "Two\tcolumns\r\n", "Zwei");

			Run(new DictPage(dictionary), true);

			// Each line holds the language, the original, the translation and then any further
			// translations, all separated by tabs.
			Assert.Equal(new[] { "en\tOpen\tÖffnen\tAufmachen", "en\tTwo\\tcolumns\\r\\n\tZwei" }, File.ReadAllLines(file));
		}

		[Fact]
		public void ExportWritesSelectedRowsOnly()
		{
			ILocDictionary dictionary = DictionaryTests.Open(name, "de");
			DictionaryTests.Add(dictionary, "en", "Open", "Öffnen");
			DictionaryTests.Add(dictionary, "en", "Close", "Schließen");
			DictionaryTests.Add(dictionary, "en", "Save", "Speichern");
			DictPage page = ShowPage(dictionary);
			Grid(page).ClearSelection();
			// Row 2 is selected before row 0, yet the expected file lists Open before Save, so
			// export follows grid order rather than selection order.
			Grid(page).Rows[2].Selected = true;
			Grid(page).Rows[0].Selected = true;

			Run(page, true);

			Assert.Equal(new[] { "en\tOpen\tÖffnen", "en\tSave\tSpeichern" }, File.ReadAllLines(file));
		}

		[Fact]
		public void ImportAddsEntriesShownUntilSaved()
		{
			// The second line uses another source language and escaped line breaks, which the
			// import must turn back into CR LF.
			File.WriteAllLines(file, new[] { "en\tOpen\tÖffnen\tAufmachen", "fr\tDeux\\r\\nlignes\tZwei\\r\\nZeilen" });
			ILocDictionary dictionary = DictionaryTests.Open(name, "de");
			DictPage page = ShowPage(dictionary);

			Run(page, false);

			Assert.Equal(2, Grid(page).Rows.Count);
			// Imported rows stay in the Added state until the page saves, and meanwhile the page
			// title ends with an asterisk.
			Assert.All(dictionary.DictStruct.Dictionary.Cast<DataRow>(), r => Assert.Equal(DataRowState.Added, r.RowState));
			Assert.EndsWith("*", page.Text);
			page.Save();
			ILocDictionary reopened = DictionaryTests.Open(name, "de");
			// Only the translation after the main one counts as a second translation; reading it
			// from the reopened dictionary proves that the save wrote it.
			Assert.Equal(new[] { "Aufmachen" }, DictionaryTests.Seconds(reopened.FindRow("en", "Open")));
			Assert.Equal("Zwei\r\nZeilen", reopened.AutoTranslate("Deux\r\nlignes", "fr"));
		}

		[Fact]
		public void ImportUpdatesEntryAndSkipsLinesWithoutOriginal()
		{
			// "en\t\tLeer" has an empty original, "de" has no original column, and the last line
			// is empty; all three must be skipped.
			File.WriteAllLines(file, new[] { "en\tOpen\tÖffnen\tAufmachen", "en\t\tLeer", "de", "" });
			ILocDictionary dictionary = DictionaryTests.Open(name, "de");
			LocDictStruct2.DictionaryRow row = DictionaryTests.Add(dictionary, "en", "Open", "Offen", "Eröffnen");

			Run(new DictPage(dictionary), false);

			// The matching row is updated in place, not replaced. The same object stays the only
			// row, and its second translations become exactly the imported ones.
			Assert.Same(row, Assert.Single(dictionary.DictStruct.Dictionary.Cast<LocDictStruct2.DictionaryRow>()));
			Assert.Equal("Öffnen", row.TranslText);
			Assert.Equal(new[] { "Aufmachen" }, DictionaryTests.Seconds(row));
		}
	}
}
