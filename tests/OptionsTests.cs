/*
 * Tests option sets, both global and per project, directly and through the options tab of the main
 * window. Global builds a set with two ignored texts and one designated text, and project sets are
 * built with it as their superior set. The tab tests reach OptionsView's private controls and
 * actions by reflection and answer its text dialogs through Run. They call Leave because the
 * options are written when the tab loses focus. Any test that builds a window stores it in the
 * field, so Dispose releases it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Properties;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Global and project options (OptionSets) and their effect on the rows of a resource.
	/// </summary>
	public class OptionsTests : IDisposable
	{
		private readonly string dir = TestProgram.NewWorkFolder();
		private readonly string dictName = "opt" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private MainWindow window;

		public void Dispose()
		{
			if (window != null) window.Dispose();
			DictionaryTests.DeleteFiles(dictName);
		}

		private T View<T>(string field)
		{
			OptionsView view = window.Get<OptionsView>("optionsView");
			// Reads a private instance field of OptionsView by name; a wrong name or type shows up
			// in the test as a null reference or an invalid cast.
			return (T)typeof(OptionsView).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
		}

		/// <summary>
		/// Runs an action of the options tab, answering the text dialog it shows with the text.
		/// </summary>
		private void Run(string action, string text)
		{
			// The dialog handler is queued before the action runs, because the action opens the
			// dialog and reads its Result.
			TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = text; edit.AcceptButton.PerformClick(); });
			View<ActionList.Action>(action).DoExecute(null);
		}

		/// <summary>
		/// Leaves the tab, as focus moving elsewhere does.
		/// </summary>
		private void Leave(string tab)
		{
			// OnLeave is protected, so it is invoked by reflection to raise Leave without moving
			// real focus.
			typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(View<TabPage>(tab), new object[] { EventArgs.Empty });
		}

		private string[] Texts(string grid, string column)
		{
			// The texts are sorted so the assertion does not depend on the grid's row order.
			return View<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).OrderBy(t => t).ToArray();
		}

		private OptionSets Global()
		{
			// The global set belongs to the executable's path, has no superior set and uses the
			// culture "*".
			OptionSets global = new OptionSets(Path.Combine(dir, "Localize.Net.exe"), null, "*");
			// With the second flag true, as for "$", the text must match at the start of the key;
			// with it false, as for "Size", it may match anywhere. The first test below checks
			// both cases.
			global.OptionsData.Ignored.AddIgnoredRow(true, true, "$");
			global.OptionsData.Ignored.AddIgnoredRow(true, false, "Size");
			global.OptionsData.Designated.AddDesignatedRow(true, "Font");
			return global;
		}

		[Fact]
		public void IgnoredTextMatchesAtTheStartWithPositionAndAnywhereWithout()
		{
			OptionSets global = Global();
			Assert.True(global.IsIgnored("$this.Name"));
			Assert.False(global.IsIgnored("Form.$this"));
			Assert.True(global.IsIgnored("Button.Size"));
			Assert.False(global.IsIgnored("Button.Text"));
			// The key column ignores case, as a DataSet does by default.
			Assert.NotNull(global.OptionsData.Designated.FindBydText("FONT"));
		}

		[Fact]
		public void ProjectListsComeFirstAndItsFlagsStopTheGlobalOnes()
		{
			// Global is passed as the superior set, so the project's lists are consulted first and
			// the global lists after them.
			OptionSets project = new OptionSets(Path.Combine(dir, "Form.resx"), Global(), "de");
			project.OptionsData.Ignored.AddIgnoredRow(true, false, "Caption");
			project.OptionsData.Designated.AddDesignatedRow(true, "OK");
			Assert.True(project.IsIgnored("Form.Caption"));
			Assert.True(project.IsIgnored("Button.Size"));
			Assert.True(project.IsDesignated("OK"));
			Assert.True(project.IsDesignated("Font"));

			// Setting the project's Ignored and Designated flags stops the global lists from being
			// consulted, while the project's own entries still apply.
			project.OptionsData.MainOptions[0].Ignored = true;
			project.OptionsData.MainOptions[0].Designated = true;
			Assert.True(project.IsIgnored("Form.Caption"));
			Assert.False(project.IsIgnored("Button.Size"));
			Assert.True(project.IsDesignated("OK"));
			Assert.False(project.IsDesignated("Font"));
		}

		[Fact]
		public void ProjectValuesAreKeptAcrossSaveAndReopen()
		{
			OptionSets global = Global();
			global.DictAssembly = "GlobalDict";
			global.DictClass = "Global.Class";
			global.DictName = "global";
			string file = Path.Combine(dir, "Form.resx");
			// The set is built and later reopened with the same arguments, so the reopened set
			// reads back what Save wrote.
			OptionSets project = new OptionSets(file, global, "de", true);
			OptionsDataset.MainOptionsRow row = project.OptionsData.MainOptions[0];
			row.Ignored = true;
			row.AutoTransl = true;
			row.EmptyLines = false;
			row.Directory = "out";
			project.DictAssembly = "LocDictionary";
			project.DictClass = "Own.Class";
			project.DictName = "own";
			project.OptionsData.Ignored.AddIgnoredRow(true, false, "Caption");
			project.Save();

			OptionSets reopened = new OptionSets(file, global, "de", true);
			Assert.True(reopened.Ignored);
			Assert.True(reopened.AutoTransl);
			Assert.False(reopened.EmptyLines);
			Assert.Equal("out", reopened.Directory);
			Assert.Equal("Own.Class", reopened.DictClass);
			Assert.Equal("own", reopened.DictName);
			Assert.True(reopened.IsIgnored("Form.Caption"));

			// A value the file does not hold is taken from the superior set.
			File.WriteAllText(file + ".options", "<OptionsDataset><MainOptions><Ignored>true</Ignored><Designated>false</Designated><AutoTransl>false</AutoTransl><EmptyLines>true</EmptyLines><Directory /></MainOptions></OptionsDataset>");
			OptionSets partial = new OptionSets(file, global, "de", true);
			Assert.True(partial.Ignored);
			Assert.Equal("Global.Class", partial.DictClass);
			Assert.Equal("global", partial.DictName);
		}

		[Fact]
		public void OptionsDecideWhichRowsShowAndWhichKeepTheirOriginal()
		{
			TestProgram.Start();
			OptionSets global = Global();
			string resx = TestInputs.WriteResx(Path.Combine(dir, "Form.resx"), TestInputs.SampleValues());
			OptionSets project = new OptionSets(Path.Combine(dir, "Form.resx"), global, "de");
			// The resourcer reads the .resx stream and sorts its rows into string and property
			// lists, filtering them with the project's options.
			LocResourcer resourcer = new LocResourcer(true, dir, "Form", "en", project);
			using (FileStream fs = File.OpenRead(resx))
				resourcer.ProcessResources(fs);

			string[] keys = resourcer.ResStrings.Select(r => r.Key).ToArray();
			// "$this.Name" is dropped by the global ignore list, and "Empty.Text" stays hidden
			// while EmptyLines is on.
			Assert.DoesNotContain("$this.Name", keys);
			Assert.DoesNotContain("Empty.Text", keys);
			Assert.Contains("Title", keys);
			ResourceRow designated = resourcer.ResStrings.Single(r => r.Key == "Label.Text");
			// A row whose text is designated ("Font") keeps its original as its translation and
			// gets the Design status.
			Assert.Equal(TranslStatus.Design, designated.Status);
			Assert.Equal("Font", designated.Translate);
			Assert.DoesNotContain("Button.Size", resourcer.ResProperties.Select(r => r.Key));

			// Without Empty lines the empty row shows.
			project.OptionsData.MainOptions[0].EmptyLines = false;
			// CheckView applies the changed options again to the rows already loaded, without
			// rereading the file.
			resourcer.CheckView();
			Assert.Contains("Empty.Text", resourcer.ResStrings.Select(r => r.Key));
		}
			[Fact]
		public void GlobalOptionsAreEditedOnTheTabAndKeptForTheNextStart()
		{
			MainWindow.Prepare(dictName);
			window = new MainWindow();
			// These edits go straight to the tab's controls; they are written only when the tab is
			// left.
			View<CheckBox>("globalAutoTranslBox").Checked = true;
			View<CheckBox>("emptyLinesBox").Checked = false;
			Run("actionInsertGI", "$");
			Run("actionInsertGI", "Caption");
			Run("actionInsertGD", "Font");
			Run("actionInsertGD", "OK");

			string said = null;
			TestProgram.AnswerMessageBox(DialogResult.OK, null, text => said = text);
			// A text that differs only in case counts as a duplicate. The action shows Duplicity,
			// and the later list assertion shows that nothing was added.
			Run("actionInsertGI", "CAPTION");
			Assert.Equal(Resources.Duplicity, said);
			DataGridView ignored = View<DataGridView>("ignoredGrid");
			// Edit acts on the current cell, so Caption is made current before it is renamed.
			// Renaming it to the existing "$" is refused the same way.
			ignored.CurrentCell = ignored.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "Caption").Cells[2];
			said = null;
			TestProgram.AnswerMessageBox(DialogResult.OK, null, text => said = text);
			Run("actionEditGI", "$");
			Assert.Equal(Resources.Duplicity, said);
			Run("actionEditGI", "Text");
			DataGridView designated = View<DataGridView>("designGrid");
			designated.CurrentCell = designated.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "OK").Cells[1];
			// Delete also acts on the current cell, which is here the OK row.
			View<ActionList.Action>("actionDeleteGD").DoExecute(null);
			Assert.Equal(new[] { "$", "Text" }, Texts("ignoredGrid", "iTextDataGridViewTextBoxColumn"));
			// Leaving the tab writes the global options, and the window is then rebuilt to read
			// them back.
			Leave("globalOptionsTab");

			window.Dispose();
			window = new MainWindow();
			Assert.True(View<CheckBox>("globalAutoTranslBox").Checked);
			Assert.False(View<CheckBox>("emptyLinesBox").Checked);
			Assert.Equal(new[] { "$", "Text" }, Texts("ignoredGrid", "iTextDataGridViewTextBoxColumn"));
			Assert.Equal(new[] { "Font" }, Texts("designGrid", "dTextDataGridViewTextBoxColumn"));
		}

		[Fact]
		public void AListChangeAloneIsKeptForTheNextStart()
		{
			MainWindow.Prepare(dictName);
			window = new MainWindow();
			// Binding the tab marks the options changed; the first leave writes that.
			Leave("globalOptionsTab");
			// A list insert alone, with no checkbox change, must still mark the options as
			// changed, so that the next leave writes them.
			Run("actionInsertGD", "Font");
			Leave("globalOptionsTab");
			window.Dispose();
			window = new MainWindow();
			Assert.Equal(new[] { "Font" }, Texts("designGrid", "dTextDataGridViewTextBoxColumn"));

			Leave("globalOptionsTab");
			DataGridView designated = View<DataGridView>("designGrid");
			// Delete acts on the current cell, so the only row is made current first.
			designated.CurrentCell = designated.Rows[0].Cells[1];
			View<ActionList.Action>("actionDeleteGD").DoExecute(null);
			Leave("globalOptionsTab");
			window.Dispose();
			window = new MainWindow();
			Assert.Empty(Texts("designGrid", "dTextDataGridViewTextBoxColumn"));
		}

		[Fact]
		public void ProjectOptionsAreEditedOnTheTabAndKeptForTheReopenedProject()
		{
			MainWindow.Prepare(dictName);
			window = new MainWindow();
			window.SelectLanguage("de");
			View<TabControl>("optionsTab").SelectedTab = View<TabPage>("projectOptionsTab");
			// With no project selected, the project tab hides its split panel.
			Assert.False(View<SplitContainer>("projectOptionsSplit").Visible);
			string resx = TestInputs.WriteResx(Path.Combine(dir, "Form.resx"), TestInputs.SampleValues());
			TreeView tree = window.Get<TreeView>("projectTree");
			// Selecting a project node fills the project tab, whose caption becomes the resource's
			// name.
			tree.SelectedNode = window.Open(resx);
			Assert.True(View<SplitContainer>("projectOptionsSplit").Visible);
			Assert.Equal("Form", View<TabPage>("projectOptionsTab").Text);
			Assert.True(View<GroupBox>("directoryGroup").Enabled);

			View<CheckBox>("ignoredBox").Checked = true;
			View<CheckBox>("autoTranslBox").Checked = true;
			Run("actionInsertPI", "Caption");
			string other = dictName + "b";
			// The handler creates a new dictionary name through a nested text dialog, selects that
			// name and accepts. The nested handler is queued before the button that opens its
			// dialog.
			TestProgram.WhenShown<SelectDictForm>(form =>
			{
				TestProgram.WhenShown<SingleTextEdit>(edit => { edit.Result = other; edit.AcceptButton.PerformClick(); });
				((ToolStrip)form.Controls["toolStrip"]).Items["newDictNameBtn"].PerformClick();
				((ListBox)form.Controls.Find("nameList", true)[0]).SelectedItem = other;
				form.AcceptButton.PerformClick();
			});
			View<Button>("dictChangeBtn").PerformClick();
			Assert.Equal(other, View<TextBox>("dictNameEdit").Text);
			// Leaving the project tab writes the project's options.
			Leave("projectOptionsTab");

			window.Execute("actionClose");
			Assert.False(View<SplitContainer>("projectOptionsSplit").Visible);
			bool asked = false;
			// The picker handler is kept as a timer and disposed of after the reopen. Since asked
			// stays false, the saved dictionary choice was used without asking.
			Timer picker = TestProgram.WhenShown<SelectDictForm>(form => { asked = true; form.CancelButton.PerformClick(); });
			tree.SelectedNode = window.Open(resx);
			picker.Dispose();
			Assert.False(asked);
			Assert.True(View<CheckBox>("ignoredBox").Checked);
			Assert.True(View<CheckBox>("autoTranslBox").Checked);
			Assert.Equal(other, View<TextBox>("dictNameEdit").Text);
			Assert.Equal(new[] { "Caption" }, Texts("projectIgnoredGrid", "prjiTextDataGridViewTextBoxColumn"));
			// The opened dictionary's name is the chosen name followed by the language in
			// parentheses.
			Assert.Equal(other + " (de)", ((ProjectNode)tree.SelectedNode).ProjectOptions.WorkDictInstance.OpenedName);
			// Dispose deletes only dictName's files, so the second dictionary is removed here.
			DictionaryTests.DeleteFiles(other);
		}
	}
}
