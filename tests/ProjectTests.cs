/*
 * Drives projects through the main window: opening .resx files, .resources files and emitted
 * assemblies, editing rows on resource pages, saving to the per-language store, reopening,
 * translating all from the dictionary, and closing. The constructor prepares a dictionary with a
 * unique name, builds a MainWindow and selects "de", so every project opens for German. Dispose
 * releases the window and deletes the dictionary. Helpers write sample files through TestInputs,
 * find a row by key in a node's resourcer, and select grid rows as a click would, so that window
 * actions act on them. Several tests rebuild the window to check what was kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.LocEditors;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Projects in the main window: open, resource pages, translate, save and reopen, translate
	/// all, close.
	/// </summary>
	public class ProjectTests : IDisposable
	{
		private readonly string dir = TestProgram.NewWorkFolder();
		private readonly string dictName = "proj" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private MainWindow window;

		public ProjectTests()
		{
			MainWindow.Prepare(dictName);
			window = new MainWindow();
			window.SelectLanguage("de");
		}

		public void Dispose()
		{
			window.Dispose();
			DictionaryTests.DeleteFiles(dictName);
		}

		private string Resx(string name)
		{
			return TestInputs.WriteResx(Path.Combine(dir, name), TestInputs.SampleValues());
		}

		private static Dictionary<string, IDictionary<string, object>> Forms()
		{
			// Forms supplies two resource sets for an emitted assembly: Form1, holding the sample
			// values, and Other, holding one Caption row.
			Dictionary<string, object> other = new Dictionary<string, object>();
			other["Caption"] = "Cancel";
			return new Dictionary<string, IDictionary<string, object>> { { "Form1", TestInputs.SampleValues() }, { "Other", other } };
		}

		private static ResourceRow Row(ProjectNode node, string key)
		{
			return node.Resourcer.ResManager.Single(r => r.Key == key);
		}

		private ILocDictionary Dictionary
		{
			// Single throws unless exactly one dictionary is listed, which every test using this
			// property relies on.
			get { return window.Get<BindingSource>("dictListBinding").Cast<DictionaryList>().Single().Dictionary; }
		}

		private static DataGridView Grid(ResxPage page)
		{
			return (DataGridView)page.Controls.Find("stringGrid", true)[0];
		}

		/// <summary>
		/// Selects the string rows with the keys, as a click on the grid does.
		/// </summary>
		private static void Select(ResxPage page, params string[] keys)
		{
			DataGridView grid = Grid(page);
			BindingSource rows = (BindingSource)grid.DataSource;
			// The selection is cleared first so that only the given rows end up selected.
			// CurrentCell moves to each one in turn, so the last key given is current.
			grid.ClearSelection();
			foreach (string key in keys)
			{
				int index = rows.List.Cast<ResourceRow>().ToList().FindIndex(r => r.Key == key);
				grid.CurrentCell = grid.Rows[index].Cells[1];
				grid.Rows[index].Selected = true;
			}
		}

		[Fact]
		public void OpensEachKindOfFileForTheSelectedLanguage()
		{
			string resx = Resx("Form.resx");
			window.Open(TestInputs.WriteResources(Path.Combine(dir, "Strings.resources"), TestInputs.SampleValues()));
			// Assemblies are emitted for three runtimes; the 4.0 one is refused and leaves a
			// message instead of a node.
			ProjectNode net20 = window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "App20.dll"), "v2.0.50727", Forms()));
			ProjectNode net11 = window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "App11.exe"), "v1.1.4322", Forms()));
			window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "App40.dll"), "v4.0.30319", Forms()));
			window.Open(resx);

			TreeView tree = window.Get<TreeView>("projectTree");
			// There is one root node for each opened project, in the order they were opened, and
			// the refused App40 is absent.
			Assert.Equal(new[] { "Strings", "App20", "App11", "Form" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "Form1", "Other" }, net20.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(2, net11.Nodes.Count);
			// The 1.1 assembly opens and is also mentioned in the results.
			Assert.Contains("v1.1.4322", window.Results);
			Assert.Contains("Runtime v4.0.30319 of App40.dll is not supported.", window.Results);
			// Opening for "de" creates the "de" folder and a store in Loc_de for each resource
			// set, named after that set.
			Assert.True(Directory.Exists(Path.Combine(dir, "de")));
			foreach (string store in new[] { "Form", "Strings", "Form1", "Other" })
				Assert.True(File.Exists(Path.Combine(dir, "Loc_de", store + ".store")), store);

			// The .NET 1.1 exceptions action is visible only while a node of the 1.1 assembly is
			// selected.
			ActionList.Action net011 = window.Get<ActionList.Action>("actionNet011Exceptions");
			tree.SelectedNode = net11.Nodes[0];
			Assert.True(net011.Visible);
			tree.SelectedNode = net20;
			Assert.False(net011.Visible);

			ToolStripMenuItem recent = window.Get<ToolStripMenuItem>("menuRecentProjects");
			// The last project opened heads the recent list. The refused assembly is not listed,
			// which leaves four entries.
			Assert.Equal(resx, recent.DropDownItems[0].Text);
			Assert.Equal(4, recent.DropDownItems.Count);
		}

		[Fact]
		public void RecentProjectsHoldFifteenWithoutDuplicatesAndReopen()
		{
			string first = Resx("Form0.resx");
			window.Open(first);
			// Seventeen opens in all, with the last file opened twice. The list keeps fifteen
			// entries, does not repeat the file, and drops the oldest, Form0.
			for (int i = 1; i <= 15; i++)
				window.Open(Resx("Form" + i + ".resx"));
			window.Open(Resx("Form15.resx"));
			ToolStripMenuItem recent = window.Get<ToolStripMenuItem>("menuRecentProjects");
			Assert.Equal(15, recent.DropDownItems.Count);
			Assert.DoesNotContain(first, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

			window.Dispose();
			window = new MainWindow();
			recent = window.Get<ToolStripMenuItem>("menuRecentProjects");
			Assert.Equal(Path.Combine(dir, "Form15.resx"), recent.DropDownItems[0].Text);
			// Counting from the top, the items are Form15, Form14, Form13 and Form12, so index 3
			// reopens Form12.
			recent.DropDownItems[3].PerformClick();
			Assert.Equal("Form12", window.Get<TreeView>("projectTree").Nodes[0].Text);
		}

		[Fact]
		public void TranslatedAndMarkedRowsAreKeptAcrossSaveAndReopen()
		{
			string resx = Resx("Form.resx");
			ProjectNode node = window.Open(resx);
			ResxPage page = window.OpenPage(node);
			// A second OpenPage for the same node adds no tab, and the count stays at two.
			window.OpenPage(node);
			Assert.Equal(2, window.Get<TabControl>("projectTab").TabCount);

			Select(page, "Title");
			// The private double-click handler of ResourcesView is invoked directly on the page's
			// first control, for column 1 of row 0.
			MethodInfo doubleClick = typeof(ResourcesView).GetMethod("stringGrid_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
			object[] cell = new object[] { Grid(page), new DataGridViewCellEventArgs(1, 0) };
			// OK at once takes the original, the default translation of a new entry.
			TestProgram.WhenShown<DictEdit>(edit => edit.AcceptButton.PerformClick());
			doubleClick.Invoke(page.Controls[0], cell);
			Assert.Equal("Hello", Row(node, "Title").Translate);
			Assert.Equal(TranslStatus.Original, Row(node, "Title").Status);
			TestProgram.WhenShown<DictEdit>(edit =>
			{
				Assert.Equal("Hello", edit.Controls.Find("origText", true)[0].Text);
				DataGridView translations = (DataGridView)edit.Controls.Find("translGrid", true)[0];
				// The first row of the translation grid gets its new text through an edit session,
				// as typing would.
				translations.CurrentCell = translations.Rows[0].Cells[1];
				translations.BeginEdit(true);
				translations.EditingControl.Text = "Hallo";
				translations.EndEdit();
				edit.AcceptButton.PerformClick();
			});
			doubleClick.Invoke(page.Controls[0], cell);
			Assert.Equal("Hallo", Row(node, "Title").Translate);
			// A translation entered in the dictionary editor gives the row the Design status and
			// is also written to the dictionary.
			Assert.Equal(TranslStatus.Design, Row(node, "Title").Status);
			Assert.Equal("Hallo", Dictionary.FindRow("en", "Hello").TranslText);

			Select(page, "Button.Text");
			window.Execute("actionLikeUntranslated");
			window.Execute("actionLockSelected");
			// Locking a row colors the project node with the no-translate color.
			Assert.Equal(Statics.NoTranslateColor, node.BackColor);
			Select(page, "Label.Text");
			window.Execute("actionLikeNew");
			Assert.Equal(TranslStatus.Translated, Row(node, "Label.Text").Status);
			window.Execute("actionLikeTranslate");
			Assert.EndsWith("*", page.Text);
			// Save removes the asterisk from the page title.
			window.Execute("actionSave");
			Assert.False(page.Text.EndsWith("*"));

			window.Get<TreeView>("projectTree").SelectedNode = node;
			window.Execute("actionClose");
			Assert.Equal(1, window.Get<TabControl>("projectTab").TabCount);
			// The project's dictionary is saved and closed with it.
			Assert.Empty(window.Get<BindingSource>("dictListBinding"));
			// The dictionary reopened from disk holds the translation, which shows that closing
			// the project saved it.
			Assert.Equal("Hallo", DictionaryTests.Open(dictName, "de").FindRow("en", "Hello").TranslText);
			node = window.Open(resx);
			Assert.Equal("Hallo", Row(node, "Title").Translate);
			Assert.Equal(TranslStatus.Design, Row(node, "Title").Status);
			// Button.Text's status and lock are read back from the store on reopen.
			Assert.Equal(TranslStatus.NoTranslated, Row(node, "Button.Text").Status);
			Assert.True(Row(node, "Button.Text").RowLock);
			Assert.Equal(TranslStatus.Original, Row(node, "Label.Text").Status);

			page = window.OpenPage(node);
			Select(page, "Title");
			// Restoring the original puts the source text back as the translation.
			window.Execute("actionRestoreOriginal");
			Assert.Equal("Hello", Row(node, "Title").Translate);
		}

		[Fact]
		public void StoreRestoresRowsWhoseOriginalIsUnchanged()
		{
			Dictionary<string, object> values = TestInputs.SampleValues();
			string resx = TestInputs.WriteResx(Path.Combine(dir, "Form.resx"), values);
			OptionSets options = new OptionSets(resx, null, "de");
			// This test works on LocResourcer directly, without the window, to check what the
			// store keeps.
			LocResourcer first = new LocResourcer(true, dir, "Form", "en", options);
			using (Stream stream = File.OpenRead(resx))
				first.ProcessResources(stream);
			foreach (ResourceRow row in first.ResManager.Where(r => r.Original is string))
				first.TranslateSingleRow(row, "<" + row.Original + ">");
			first.ResManager.Single(r => r.Key == "Button.Text").Status = TranslStatus.InWork;
			first.ResManager.Single(r => r.Key == "Picture.Image").Translate = new Bitmap(8, 8);
			first.SaveStored();

			// Only Title's original changes before the second read.
			values["Title"] = "Hello world";
			TestInputs.WriteResx(resx, values);
			LocResourcer second = new LocResourcer(true, dir, "Form", "en", options);
			using (Stream stream = File.OpenRead(resx))
				second.ProcessResources(stream);
			ResourceRow changed = second.ResManager.Single(r => r.Key == "Title");
			// Title's original changed, so it shows the new original with the InWork status. Rows
			// with unchanged originals get their stored translations back, and Button.Text, stored
			// as InWork, comes back as Translated.
			Assert.Equal("Hello world", changed.Translate);
			Assert.Equal(TranslStatus.InWork, changed.Status);
			Assert.Equal("<Font>", second.ResManager.Single(r => r.Key == "Label.Text").Translate);
			Assert.Equal(TranslStatus.Translated, second.ResManager.Single(r => r.Key == "Button.Text").Status);
			// A picture, which compares by reference, gets its stored translation back too.
			Assert.Equal(new Size(8, 8), ((Bitmap)second.ResManager.Single(r => r.Key == "Picture.Image").Translate).Size);
		}

		[Fact]
		public void TranslateAllTakesUntranslatedUnlockedRowsFromTheDictionary()
		{
			ProjectNode resx = window.Open(Resx("Form.resx"));
			ProjectNode net20 = window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "Translate20.dll"), "v2.0.50727", Forms()));
			DictionaryTests.Add(Dictionary, "en", "Hello", "Hallo");
			DictionaryTests.Add(Dictionary, "en", "Cancel", "Abbrechen");
			DictionaryTests.Add(Dictionary, "en", "Font", "Schrift");
			DictionaryTests.Add(Dictionary, "de", "MainForm", "Hauptfenster");
			// The locked row and the DONE row must keep their originals, even though the
			// dictionary has entries for both.
			Row(resx, "Button.Text").RowLock = true;
			resx.Resourcer.SetStatus(Row(resx, "Label.Text"), TranslStatus.DONE);

			TreeView tree = window.Get<TreeView>("projectTree");
			// Translate all runs only with the .resx and with the assembly's Other set selected.
			// Form1 is never selected, yet the assertions expect its Title to be translated too.
			foreach (ProjectNode node in new[] { resx, net20.Nodes[1] as ProjectNode })
			{
				tree.SelectedNode = node;
				window.Execute("actionTranslateAll");
			}
			Assert.Equal("Hallo", Row(resx, "Title").Translate);
			Assert.Equal(TranslStatus.Design, Row(resx, "Title").Status);
			Assert.Equal("Cancel", Row(resx, "Button.Text").Translate);
			Assert.Equal("Font", Row(resx, "Label.Text").Translate);
			// The entry added under "de" is not applied here: $this.Name keeps its text and gets
			// the InWork status.
			Assert.Equal("MainForm", Row(resx, "$this.Name").Translate);
			Assert.Equal(TranslStatus.InWork, Row(resx, "$this.Name").Status);
			Assert.Equal("Abbrechen", Row((ProjectNode)net20.Nodes[1], "Caption").Translate);
			Assert.Equal("Hallo", Row((ProjectNode)net20.Nodes[0], "Title").Translate);
		}

		[Fact]
		public void ClosingAPageOrProjectAsksToSaveIt()
		{
			ProjectNode node = window.Open(Resx("Form.resx"));
			ResxPage page = window.OpenPage(node);
			Select(page, "Title");
			window.Execute("actionLikeNew");
			TabControl tabs = window.Get<TabControl>("projectTab");

			string asked = null;
			// Cancel keeps the page open, and the question names the project.
			TestProgram.AnswerMessageBox(DialogResult.Cancel, null, text => asked = text);
			window.Execute("actionClosePage");
			Assert.Contains("Form", asked);
			Assert.Contains(page, tabs.TabPages.Cast<TabPage>());
			// No closes the page without saving it.
			TestProgram.AnswerMessageBox(DialogResult.No);
			window.Execute("actionClosePage");
			Assert.DoesNotContain(page, tabs.TabPages.Cast<TabPage>());
			ResxPage closed = page;

			page = window.OpenPage(node);
			Select(page, "Title");
			window.Execute("actionLikeNew");
			// Yes saves the page's change before the project and its pages are closed.
			TestProgram.AnswerMessageBox(DialogResult.Yes);
			window.Get<TreeView>("projectTree").SelectedNode = node;
			window.Execute("actionClose");
			Assert.Equal(1, tabs.TabCount);
			Assert.Empty(window.Get<TreeView>("projectTree").Nodes);
			// The page closed earlier no longer follows the resourcer, which the save cleared.
			Assert.EndsWith("*", closed.Text);
			// The reopened file shows Title as Translated, which proves the save.
			Assert.Equal(TranslStatus.Translated, Row(window.Open(Path.Combine(dir, "Form.resx")), "Title").Status);
		}

		[Fact]
		public void LockAndRestoreOnAnEmptyGridChangeNothing()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Title"] = "Hello";
			ResxPage page = window.OpenPage(window.Open(TestInputs.WriteResx(Path.Combine(dir, "Strings.resx"), values)));
			((TabControl)page.Controls.Find("tabResources", true)[0]).SelectedIndex = 1;
			window.Execute("actionLockSelected");
			window.Execute("actionRestoreOriginal");
			Assert.False(page.Text.EndsWith("*"));
		}

		[Fact]
		public void AFileOrStoreThatCannotBeReadFailsTheOpenAndKeepsTheStore()
		{
			TreeView tree = window.Get<TreeView>("projectTree");
			string broken = Path.Combine(dir, "Broken.dll");
			// A .dll that holds no assembly makes Open return null.
			File.WriteAllText(broken, "no assembly");
			Assert.Null(window.Open(broken));
			// The tree has left the update mode that the open began.
			Assert.Equal(0, typeof(TreeView).GetField("update_stack", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree));

			string resx = Resx("Form.resx");
			ProjectNode node = window.Open(resx);
			node.Resourcer.TranslateSingleRow(Row(node, "Title"), "Hallo");
			// The store gets a translated Title before the .resx is damaged.
			node.Resourcer.SaveStored();
			tree.SelectedNode = node;
			window.Execute("actionClose");
			string store = Path.Combine(dir, "Loc_de", "Form.store");
			byte[] stored = File.ReadAllBytes(store);
			string text = File.ReadAllText(resx);
			// Cutting the .resx in half makes it unreadable. The failed open must leave the store
			// unchanged, byte for byte.
			File.WriteAllText(resx, text.Substring(0, text.Length / 2));
			Assert.Null(window.Open(resx));
			Assert.Equal(stored, File.ReadAllBytes(store));

			File.WriteAllText(resx, text);
			// The store is then overwritten with a plain string entry and a Title row, so the
			// store is now the part that fails. Open returns null again, and the store stays
			// unchanged.
			using (ResourceWriter writer = new ResourceWriter(store))
			{
				writer.AddResource("Button.Text", "no stored row");
				writer.AddResource("Title", Row(node, "Title"));
			}
			stored = File.ReadAllBytes(store);
			Assert.Null(window.Open(resx));
			Assert.Equal(stored, File.ReadAllBytes(store));
		}

		private static void ResetPlugIns()
		{
			// Clearing the cached plug-in lists by reflection makes the next open scan the program
			// folder again.
			typeof(DictManager).GetField("dictManagerList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			typeof(LocTypes).GetField("locEditors", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		[Fact]
		public void OpenFindsThePlugInsAmongDllsThatHoldNone()
		{
			string native = Path.Combine(TestProgram.Folder, "Native.dll");
			string abstracts = Path.Combine(TestProgram.Folder, "AbstractPlugIns.dll");
			try
			{
				// A few raw bytes saved as Native.dll, which the scan must pass over.
				File.WriteAllBytes(native, new byte[] { 0x7f, (byte)'E', (byte)'L', (byte)'F', 2, 1, 1, 0 });
				AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("AbstractPlugIns"), AssemblyBuilderAccess.Save, TestProgram.Folder);
				ModuleBuilder mb = ab.DefineDynamicModule("AbstractPlugIns.dll", "AbstractPlugIns.dll");
				// Both emitted types derive from plug-in base classes but are abstract. The test
				// expects the dictionary to open normally, an editor index for Button.Size, and
				// DictManagerList to hold a single entry.
				mb.DefineType("Sample.AbstractDictionary", TypeAttributes.Public | TypeAttributes.Abstract, typeof(XmlDictionary)).CreateType();
				mb.DefineType("Sample.AbstractEditor", TypeAttributes.Public | TypeAttributes.Abstract, typeof(PropertyEditor)).CreateType();
				ab.Save("AbstractPlugIns.dll");
				ResetPlugIns();

				ProjectNode node = window.Open(Resx("Form.resx"));
				Assert.Equal(dictName + " (de)", node.ProjectOptions.WorkDictInstance.OpenedName);
				// A type index of 0 or more means a type was found for Button.Size.
				Assert.True(Row(node, "Button.Size").TypeIndex >= 0);
				Assert.Single(DictManager.DictManagerList);
			}
			finally
			{
				File.Delete(native);
				File.Delete(abstracts);
				ResetPlugIns();
			}
		}

		[Fact]
		public void ProjectWithoutDictionaryAsksForOneAndKeepsIt()
		{
			window.Dispose();
			// Prepare with null leaves the window without a dictionary, so opening a project asks
			// for one.
			MainWindow.Prepare(null);
			window = new MainWindow();
			window.SelectLanguage("de");
			string resx = Resx("Form.resx");
			TestProgram.WhenShown<SelectDictForm>(form =>
			{
				((ListBox)form.Controls.Find("dictionaryList", true)[0]).SelectedIndex = 0;
				TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = dictName; edit.AcceptButton.PerformClick(); });
				((ToolStrip)form.Controls["toolStrip"]).Items["newDictNameBtn"].PerformClick();
				((ListBox)form.Controls.Find("nameList", true)[0]).SelectedItem = dictName;
				form.AcceptButton.PerformClick();
			});
			ProjectNode node = window.Open(resx);
			Assert.Equal(dictName, node.ProjectOptions.DictName);
			Assert.Equal(dictName + " (de)", Dictionary.OpenedName);
			// The choice is kept in an options file for Form.resx in Loc_de.
			Assert.True(File.Exists(Path.Combine(dir, "Loc_de", "Form.resx.options")));

			window.Get<TreeView>("projectTree").SelectedNode = node;
			window.Execute("actionClose");
			bool asked = false;
			Timer picker = TestProgram.WhenShown<SelectDictForm>(form => { asked = true; form.CancelButton.PerformClick(); });
			node = window.Open(resx);
			picker.Dispose();
			Assert.False(asked);
			// On reopen the saved choice is used without asking, and the dictionary instance
			// already listed is reused.
			Assert.Same(Dictionary, node.ProjectOptions.WorkDictInstance);
		}

		[Fact]
		public void ADictionarySharedByTwoProjectsStaysListedUntilTheLastCloses()
		{
			ProjectNode first = window.Open(Resx("A.resx"));
			ProjectNode second = window.Open(Resx("B.resx"));
			TreeView tree = window.Get<TreeView>("projectTree");
			tree.SelectedNode = first;
			window.Execute("actionClose");
			// After the first project closes, the shared dictionary stays listed for the second.
			Assert.Same(second.ProjectOptions.WorkDictInstance, Dictionary);

			DictionaryTests.Add(second.ProjectOptions.WorkDictInstance, "en", "Hello", "Hallo");
			tree.SelectedNode = second;
			window.Execute("actionClose");
			Assert.Empty(window.Get<BindingSource>("dictListBinding"));
			// Closing the last project removes the dictionary from the list, and the reopened file
			// shows that its new entry was saved.
			Assert.Equal("Hallo", DictionaryTests.Open(dictName, "de").AutoTranslate("Hello", "en"));
		}

		[Fact]
		public void ClosingTheWindowClosesEveryProject()
		{
			window.Open(Resx("A.resx"));
			window.Open(Resx("B.resx"));
			TreeView tree = window.Get<TreeView>("projectTree");
			// Closing the form closes every project, which empties the tree.
			window.Form.Close();
			Assert.Empty(tree.Nodes);
		}
	}
}
