/*
 * Tests drive the main window's File > Favorites dialog through its tree and tool strip. They
 * check that groups, files and languages come back after a reopen and a new window, that
 * favorites.xml is written only after an edit, and that Open and Run act on the selected file or
 * its whole group. Each test gets its own work folder, dictionary name and main window, and starts
 * and ends with no favorites file. Dialogs are answered by timers armed before the click that
 * opens them, because the modal window blocks that call until it closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// File > Favorites: groups of files kept in favorites.xml beside the program, opened in the
	/// main window or built without being shown.
	/// </summary>
	public class FavoriteTests : IDisposable
	{
		private readonly string dir = TestProgram.NewWorkFolder();
		/// <summary>
		/// Eight random hex characters keep each test's dictionary files apart from any other
		/// test's.
		/// </summary>
		private readonly string dictName = "fav" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private readonly string favorites = Path.Combine(TestProgram.Start(), "favorites.xml");
		private MainWindow window;

		public FavoriteTests()
		{
			File.Delete(favorites);
			// Prepare runs before the window is made, so the window starts from default settings
			// and options naming this test's dictionary.
			MainWindow.Prepare(dictName);
			window = new MainWindow();
		}

		public void Dispose()
		{
			window.Dispose();
			DictionaryTests.DeleteFiles(dictName);
			File.Delete(favorites);
		}

		private string Resx(string name)
		{
			return TestInputs.WriteResx(Path.Combine(dir, name), TestInputs.SampleValues());
		}

		/// <summary>
		/// Opens File > Favorites, runs the steps on the dialog and closes it with OK.
		/// </summary>
		private void Favorites(Action<FavoriteForm> steps)
		{
			// The answer is armed before Execute because Execute blocks while the dialog is modal;
			// the timer runs the steps from the dialog's own loop, and OK then lets Execute
			// return.
			TestProgram.WhenShown<FavoriteForm>(form => { steps(form); form.AcceptButton.PerformClick(); });
			window.Execute("actionFavorites");
		}

		private static TreeView Tree(FavoriteForm form)
		{
			return (TreeView)form.Controls["projectTreeView"];
		}

		private static void Click(FavoriteForm form, string button)
		{
			((ToolStrip)form.Controls["toolStrip"]).Items[button].PerformClick();
		}

		private static void Select(FavoriteForm form, string text)
		{
			TreeView tree = Tree(form);
			// Groups and their files are searched one level deep, so either a group name or a
			// file's full path selects a node; First throws when no node has that text, which
			// fails the test.
			tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>()))
				.First(n => n.Text == text);
		}

		private static void AddGroup(FavoriteForm form, string name)
		{
			TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = name; edit.AcceptButton.PerformClick(); });
			Click(form, "addProjectButton");
		}

		/// <summary>
		/// Clicks Add file and chooses the file in its open file dialog (under Mono a form that shows
		/// the name set before it opens and takes it with its Open button), then picks the language.
		/// </summary>
		private static void AddFile(FavoriteForm form, string file, string language)
		{
			((OpenFileDialog)typeof(FavoriteForm).GetField("openResFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).FileName = file;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// The open file dialog's form is matched by being declared inside CommonDialog, a
				// type WhenShown<T> can't name.
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().DeclaringType == typeof(CommonDialog));
				if (dialog == null) return;
				// The timer is disposed before the click so that it can't fire again while the
				// dialog closes.
				timer.Dispose();
				dialog.AcceptButton.PerformClick();
			};
			timer.Start();
			Click(form, "addFileButton");
			// This stops the timer if the dialog never showed; a second Dispose does nothing.
			timer.Dispose();
			((ListBox)form.Controls.Find("languageList", true)[0]).SelectedValue = language;
		}

		/// <summary>
		/// The tree as "group: file (language), ..." lines.
		/// </summary>
		private static string Describe(FavoriteForm form)
		{
			// For example "Tool: A.resx (fr), B.resx (de); Other: D.resx (es)", one group per
			// part.
			return string.Join("; ", Tree(form).Nodes.Cast<FavoriteNode>().Select(g => g.Text + ": " +
				string.Join(", ", g.Nodes.Cast<FavoriteNode>().Select(f => Path.GetFileName(f.Text) + " (" + f.TargetLanguage + ")"))));
		}

		[Fact]
		public void GroupsFilesAndLanguagesAreKeptAcrossReopenAndRestart()
		{
			string expected = null;
			Favorites(form =>
			{
				// The expected tree shows that an empty name adds no group.
				AddGroup(form, "");
				AddGroup(form, "Tool");
				AddGroup(form, "Other");
				Select(form, "Tool");
				AddFile(form, Resx("A.resx"), "fr");
				// A file added while a file is selected goes to that file's group.
				AddFile(form, Resx("B.resx"), "de");
				// B is selected here, so C also joins Tool.
				AddFile(form, Resx("C.resx"), "it");
				Select(form, "Other");
				AddFile(form, Resx("D.resx"), "es");
				Select(form, Path.Combine(dir, "C.resx"));
				Click(form, "removeButton");
				Select(form, "Other");
				// The new group is added and then removed while empty, which must leave Tool and
				// Other as they were.
				AddGroup(form, "Empty");
				Select(form, "Empty");
				Click(form, "removeButton");
				expected = Describe(form);
			});
			Assert.Equal("Tool: A.resx (fr), B.resx (de); Other: D.resx (es)", expected);

			string reopened = null;
			Favorites(form => reopened = Describe(form));
			Assert.Equal(expected, reopened);

			window.Dispose();
			// A new main window shows that the tree comes back after a restart, not only after
			// reopening the dialog in the same window.
			window = new MainWindow();
			Favorites(form => reopened = Describe(form));
			Assert.Equal(expected, reopened);
		}

		[Fact]
		public void FavoritesAreWrittenOnlyWhenTheTreeChanged()
		{
			Favorites(form => { });
			// Closing with OK after no edit must not create the file.
			Assert.False(File.Exists(favorites));
			string resx = Resx("A.resx");
			Favorites(form => { AddGroup(form, "Tool"); Select(form, "Tool"); AddFile(form, resx, "de"); });
			DateTime written = new DateTime(2000, 1, 1);
			// A fixed old write time makes any rewrite show as a changed time.
			File.SetLastWriteTime(favorites, written);
			// Showing a file's language in the list is no change.
			Favorites(form => { Select(form, resx); Select(form, "Tool"); });
			Assert.Equal(written, File.GetLastWriteTime(favorites));
		}

		[Fact]
		public void OpenOpensTheSelectedFileOrEveryFileOfTheGroupForItsLanguage()
		{
			Favorites(form =>
			{
				AddGroup(form, "Tool");
				Select(form, "Tool");
				AddFile(form, Resx("A.resx"), "fr");
				AddFile(form, Resx("B.resx"), "de");
				AddGroup(form, "Other");
				Select(form, "Other");
				AddFile(form, Resx("C.resx"), "it");
				// With C selected, Open opens only C; with Tool selected, Open opens A and B in
				// their group order, which gives C, A, B.
				Click(form, "openButton");
				Select(form, "Tool");
				Click(form, "openButton");
			});
			Assert.Equal(new[] { "C it", "A fr", "B de" },
				window.Get<TreeView>("projectTree").Nodes.Cast<ProjectNode>().Select(n => n.Text + " " + n.LangName));
		}

		[Fact]
		public void RunBuildsTheSelectedFileOrTheGroupWithoutShowingIt()
		{
			string error = null;
			// The output folder of this file can't be made: a file holds its name.
			Directory.CreateDirectory(Path.Combine(dir, "Blocked"));
			File.WriteAllText(Path.Combine(dir, "Blocked", "fr"), "");
			string blocked = TestInputs.WriteResx(Path.Combine(dir, "Blocked", "C.resx"), TestInputs.SampleValues());
			Favorites(form =>
			{
				AddGroup(form, "Tool");
				Select(form, "Tool");
				AddFile(form, Resx("A.resx"), "fr");
				AddFile(form, blocked, "fr");
				AddFile(form, Resx("B.resx"), "de");
				Select(form, Path.Combine(dir, "A.resx"));
				Click(form, "runButton");
				// Run writes the file for its language to a folder named after the language beside
				// the source, here dir/fr/A.resx, and builds no other file of the group.
				Assert.Contains("name=\"Title\"", File.ReadAllText(Path.Combine(dir, "fr", "A.resx")));
				Assert.False(File.Exists(Path.Combine(dir, "de", "B.resx")));
				Select(form, "Tool");
				// The group's Run reports the blocked folder in a message box, answered with OK,
				// and still builds B after it.
				TestProgram.AnswerMessageBox(DialogResult.OK, null, text => error = text);
				Click(form, "runButton");
			});
			Assert.Contains("name=\"Title\"", File.ReadAllText(Path.Combine(dir, "de", "B.resx")));
			Assert.Contains(Path.Combine(dir, "Blocked", "fr"), error);
			// Run builds without showing anything, so the main window's project tree stays empty.
			Assert.Empty(window.Get<TreeView>("projectTree").Nodes);
		}
	}
}
