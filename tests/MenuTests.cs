/*
 * Checks the Help and Language menus, and how exiting or closing the main window handles modified
 * pages. The constructor prepares a dictionary under a unique name and builds a MainWindow. Tests
 * that restart the program dispose and rebuild the window, and Dispose releases whichever window
 * is current. OpenModified opens a sample .resx for "de" and marks one row untranslated, which
 * leaves a page with unsaved changes. TitleStatus reopens a file to read that row's status.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Localize.Net.Properties;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Help > About, Help > Help, the Language menu, and File > Exit or closing the main window.
	/// </summary>
	public class MenuTests : IDisposable
	{
		private readonly string dir = TestProgram.NewWorkFolder();
		private readonly string dictName = "menu" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private MainWindow window;

		public MenuTests()
		{
			MainWindow.Prepare(dictName);
			window = new MainWindow();
		}

		public void Dispose()
		{
			window.Dispose();
			DictionaryTests.DeleteFiles(dictName);
		}

		private ToolStripMenuItem Menu(string name)
		{
			return window.Get<ToolStripMenuItem>(name);
		}

		/// <summary>
		/// Opens the .resx for "de" and marks its "Title" row as untranslated, which modifies its page.
		/// </summary>
		private ProjectNode OpenModified(string name)
		{
			window.SelectLanguage("de");
			ProjectNode node = window.Open(TestInputs.WriteResx(Path.Combine(dir, name), TestInputs.SampleValues()));
			DataGridView grid = (DataGridView)window.OpenPage(node).Controls.Find("stringGrid", true)[0];
			// The index of the Title row is looked up in the bound list and then used on the
			// grid's rows.
			int index = ((BindingSource)grid.DataSource).List.Cast<ResourceRow>().ToList().FindIndex(r => r.Key == "Title");
			// Setting both CurrentCell and Selected, as a click does, makes actionLikeUntranslated
			// act on that one row.
			grid.CurrentCell = grid.Rows[index].Cells[1];
			grid.Rows[index].Selected = true;
			window.Execute("actionLikeUntranslated");
			return node;
		}

		private TranslStatus TitleStatus(string name)
		{
			return window.Open(Path.Combine(dir, name)).Resourcer.ResManager.Single(r => r.Key == "Title").Status;
		}

		[Fact]
		public void AboutShowsTitleVersionAndCopyrightAndOkClosesIt()
		{
			AboutForm about = null;
			string[] shown = null;
			TestProgram.WhenShown<AboutForm>(form =>
			{
				about = form;
				// The texts are read inside the handler while the dialog is still open, before OK
				// closes it.
				shown = new[] { "programLabel", "versionValLabel", "copyrightLabel" }.Select(n => form.Controls.Find(n, true)[0].Text).ToArray();
				((Button)form.Controls["okBtn"]).PerformClick();
			});
			Menu("menuAbout").PerformClick();
			Assert.Equal(new[] { "Localize.Net", "2.0.0.0", "Copyright © Localize.Net authors" }, shown);
			// OK must leave the dialog hidden.
			Assert.False(about.Visible);
		}

		[Fact]
		public void HelpHandsTheShippedFileToTheHelpViewer()
		{
			// Under Mono, Help.ShowHelp starts MONO_HELP_VIEWER with the file; a viewer that does
			// not start shows its command line in a message box.
			string viewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
			// A viewer name that cannot start forces the message-box path, whose text carries the
			// command line being checked. The finally block restores the previous value even if
			// the click throws.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "no-such-help-viewer");
			string shown = null;
			try
			{
				TestProgram.AnswerMessageBox(DialogResult.OK, null, text => shown = text);
				Menu("menuHelp1").PerformClick();
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			}
			string help = Path.Combine(TestProgram.Folder, "Localize.Net.html");
			Assert.True(File.Exists(help));
			// The help file's path is passed in quotes, so a path with spaces stays one argument.
			Assert.Contains("CommandLine='\"" + help + "\"'", shown);
		}

		/// <summary>
		/// A satellite of the program for culture "de" with "menuFile.Text" = "Datei".
		/// </summary>
		private static void EmitSatellite(string path)
		{
			// The satellite's name, version and culture have to match the main assembly before the
			// resource manager loads it for "de".
			AssemblyName name = new AssemblyName("Localize.Net.resources");
			name.Version = new Version(2, 0, 0, 0);
			name.CultureInfo = new CultureInfo("de");
			AssemblyBuilder ab = Thread.GetDomain().DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, Path.GetDirectoryName(path));
			string fileName = Path.GetFileName(path);
			ModuleBuilder mb = ab.DefineDynamicModule(fileName, fileName);
			mb.DefineResource("Localize.Net.MainLocForm.de.resources", "", ResourceAttributes.Public).AddResource("menuFile.Text", "Datei");
			ab.Save(fileName);
		}

		[Fact]
		public void ChosenLanguageIsStoredAndShownAtTheNextStart()
		{
			string satellite = Path.Combine(TestProgram.Folder, "de", "Localize.Net.resources.dll");
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				EmitSatellite(satellite);
				// The window is rebuilt after the satellite is written, and the Language menu then
				// lists "de".
				window.Dispose();
				window = new MainWindow();
				ToolStripItem[] items = Menu("menuLanguage").DropDownItems.Cast<ToolStripItem>().ToArray();
				Assert.Equal(new[] { "&Default", "de" }, items.Select(i => i.Text));
				// The item for the language in use is disabled: Default at first, and "de" after
				// the switch.
				Assert.False(items[0].Enabled);
				Assert.True(items[1].Enabled);

				items[1].PerformClick();
				window.Dispose();
				// Reload reads the settings back from storage, which proves that the click saved
				// LangName and did not only change it in memory.
				Settings.Default.Reload();
				Assert.Equal("de", Settings.Default.LangName);
				window = new MainWindow();
				Assert.Equal("Datei", Menu("menuFile").Text);
				items = Menu("menuLanguage").DropDownItems.Cast<ToolStripItem>().ToArray();
				Assert.True(items[0].Enabled);
				Assert.False(items[1].Enabled);
			}
			finally
			{
				window.Dispose();
				// Cleanup removes the satellite and resets the stored language and the thread
				// culture, so later tests start in the default language.
				File.Delete(satellite);
				Settings.Default.LangName = "";
				Settings.Default.Save();
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		[Fact]
		public void ExitAsksOnceForAllModifiedPagesAndNoDiscardsThem()
		{
			OpenModified("A.resx");
			OpenModified("B.resx");
			string asked = null;
			TestProgram.AnswerMessageBox(DialogResult.Cancel, null, text => asked = text);
			window.Execute("actionExit");
			// A single question names every modified page, one per line, with A before B in the
			// order they were opened.
			Assert.Equal("Save the changes of:" + Environment.NewLine + "A" + Environment.NewLine + "B" + Environment.NewLine, asked);
			// Cancel leaves the window open and the changes in place.
			Assert.True(window.Form.Visible);

			TestProgram.AnswerMessageBox(DialogResult.No);
			window.Execute("actionExit");
			Assert.True(window.Form.IsDisposed);
			Settings.Default.Reload();
			// Even when the changes are discarded, the selected language is saved on exit.
			Assert.Equal("de", Settings.Default.SelectedLang);
			window.Dispose();
			window = new MainWindow();
			// No was answered, so A's Title row must not have been stored as untranslated.
			Assert.NotEqual(TranslStatus.NoTranslated, TitleStatus("A.resx"));
		}

		[Fact]
		public void ClosingTheWindowWithYesSavesEveryModifiedPage()
		{
			OpenModified("A.resx");
			OpenModified("B.resx");
			TestProgram.AnswerMessageBox(DialogResult.Yes);
			window.Form.Close();
			Assert.True(window.Form.IsDisposed);
			window.Dispose();
			window = new MainWindow();
			// Yes saves both pages before the window closes, so both files reopen with Title
			// untranslated.
			Assert.Equal(TranslStatus.NoTranslated, TitleStatus("A.resx"));
			Assert.Equal(TranslStatus.NoTranslated, TitleStatus("B.resx"));
		}
	}
}
