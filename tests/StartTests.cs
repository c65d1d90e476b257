/*
 * Starts the program through its entry point and checks the main window, then checks that the
 * window's layout is kept for the next start. A handler on MainLocForm records the menus and the
 * language list, resizes the window and moves the splitter, then closes it, which ends Main. After
 * the settings are reloaded, a new MainWindow must show the same size and splitter position. A
 * saved language that is missing from the list must still leave some language selected.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Properties;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Reads a private instance field of MainLocForm by reflection; a wrong name makes GetField
		/// return null, and the following GetValue call then throws.
		/// </summary>
		private static T Field<T>(Form form, string name)
		{
			return (T)typeof(MainLocForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void ProgramStartsTheMainWindowWhichKeepsItsLayoutForTheNextStart()
		{
			MainWindow.Prepare(null);
			string[] menus = null;
			string[] languages = null;
			string selected = null;
			TestProgram.WhenShown<MainLocForm>(form =>
			{
				// The values are captured inside the handler because the form is gone once Main
				// returns.
				menus = form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
				BindingSource list = Field<BindingSource>(form, "langListBinding");
				languages = list.Cast<LangList>().Select(l => l.Name).ToArray();
				selected = ((LangList)list.Current).Name;
				form.Size = new Size(900, 600);
				Field<SplitContainer>(form, "mainSplit").SplitterDistance = 200;
				form.Close();
			});
			MainWindow.NewLanguageList();
			// The entry point runs the message loop until the main window closes.
			typeof(MainLocForm).Assembly.GetType("Localize.Net.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			MainWindow.CloseTrace();
			Assert.Equal(new[] { "&File", "&Tools", "&Language", "&Help" }, menus);
			// The languages must already be in current-culture order, and the current culture's
			// own name must be the selected entry.
			Assert.Equal(languages.OrderBy(n => n, System.StringComparer.CurrentCulture), languages);
			Assert.Equal(CultureInfo.CurrentCulture.Name, selected);

			// Reload picks up what was saved when the window closed, so the checks below show that
			// the size and splitter position were kept.
			Settings.Default.Reload();
			using (MainWindow window = new MainWindow())
			{
				Assert.Equal(new Size(900, 600), window.Form.Size);
				Assert.Equal(200, window.Get<SplitContainer>("mainSplit").SplitterDistance);
			}

			// A saved language that the list lacks still lets the window start.
			Settings.Default.SelectedLang = "xx-NONE";
			using (MainWindow window = new MainWindow())
				Assert.NotNull(window.Get<BindingSource>("langListBinding").Current);
			MainWindow.Prepare(null);
		}
	}
}
