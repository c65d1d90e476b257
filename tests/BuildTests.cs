/*
 * Each test opens sample inputs in a fresh main window with German selected and builds them
 * through the actionBuild command on a selected tree node. It then reads the written files back
 * with the standard resource readers to check translations and metadata. The constructor prepares
 * a uniquely named dictionary before the window exists, and Dispose closes the window and deletes
 * that dictionary's files. Helpers add a second resource named Other, translate the key Title to
 * "Hallo", and turn any resource reader into a key-to-value map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Build (toolbar, Tools > Build, the tree's context menu): the localized output of each kind of
	/// project, and the .NET 1.1 exceptions dialog.
	/// </summary>
	public class BuildTests : IDisposable
	{
		private readonly string dir = TestProgram.NewWorkFolder();
		/// <summary>
		/// Eight hex characters of a new GUID keep the name apart from other test instances;
		/// DeleteFiles later removes files by this prefix.
		/// </summary>
		private readonly string dictName = "build" + Guid.NewGuid().ToString("N").Substring(0, 8);
		private readonly MainWindow window;

		public BuildTests()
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

		/// <summary>
		/// Puts the sample values under Form1 beside a fixed Other resource holding only Caption,
		/// so an assembly input has two resources to build.
		/// </summary>
		private static Dictionary<string, IDictionary<string, object>> Forms(Dictionary<string, object> form1)
		{
			Dictionary<string, object> other = new Dictionary<string, object>();
			other["Caption"] = "Cancel";
			return new Dictionary<string, IDictionary<string, object>> { { "Form1", form1 }, { "Other", other } };
		}

		private static void Translate(ProjectNode node)
		{
			// Single throws unless exactly one row has the key Title, so every sample input must
			// contain it once.
			ResourceRow title = node.Resourcer.ResManager.Single(r => r.Key == "Title");
			node.Resourcer.TranslateSingleRow(title, "Hallo");
		}

		/// <summary>
		/// Builds the project of the node as Tools > Build does.
		/// </summary>
		private void Build(TreeNode node)
		{
			window.Get<TreeView>("projectTree").SelectedNode = node;
			window.Execute("actionBuild");
		}

		private static Dictionary<string, object> Read(IResourceReader reader)
		{
			// The using block disposes the reader once the map is built. ToDictionary throws on a
			// repeated key.
			using (reader)
				return reader.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => e.Value);
		}

		[Fact]
		public void ResxAndResourcesProjectsGiveTranslatedFilesAfterSavingPages()
		{
			ProjectNode resx = window.Open(TestInputs.WriteResx(Path.Combine(dir, "Form.resx"), TestInputs.SampleValues()));
			ProjectNode resources = window.Open(TestInputs.WriteResources(Path.Combine(dir, "Strings.resources"), TestInputs.SampleValues()));
			ResxPage page = window.OpenPage(resx);
			Translate(resx);
			Translate(resources);
			ResourceRow size = resx.Resourcer.ResManager.Single(r => r.Key == "Button.Size");
			// A non-string Size translation also marks the page dirty with a trailing asterisk.
			// After the build the asterisk must be gone, which shows the page was saved as part of
			// building.
			size.Translate = new Size(90, 30);
			Assert.EndsWith("*", page.Text);

			Build(resx);
			Build(resources);
			Assert.False(page.Text.EndsWith("*"));
			// Output goes to a subfolder named after the language and keeps the input file name.
			Dictionary<string, object> built = Read(new ResXResourceReader(Path.Combine(dir, "de", "Form.resx")));
			Assert.Equal("Hallo", built["Title"]);
			Assert.Equal(new Size(90, 30), built["Button.Size"]);
			Assert.Equal("Hallo", Read(new ResourceReader(Path.Combine(dir, "de", "Strings.resources")))["Title"]);
			Assert.Contains("Compiled: " + Path.Combine(dir, "de", "Form.resx"), window.Results);
		}

		[Fact]
		public void Net20AssemblyGivesSatelliteWithTranslationsAndVersionInformation()
		{
			ProjectNode project = window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "Build20.dll"), "v2.0.50727", Forms(TestInputs.SampleValues())));
			Translate((ProjectNode)project.Nodes[0]);
			// Building from a child node still produces the whole satellite, with both resources,
			// as the manifest check below requires.
			Build(project.Nodes[1]);

			string satellite = Path.Combine(dir, "de", "Build20.resources.dll");
			Assembly built = Assembly.LoadFile(satellite);
			Assert.Equal("de", built.GetName().CultureInfo.Name);
			// Names are sorted before comparing, so the order of the manifest does not matter.
			Assert.Equal(new[] { "Form1.de.resources", "Other.de.resources" }, built.GetManifestResourceNames().OrderBy(n => n));
			Assert.Equal("Hallo", Read(new ResourceReader(built.GetManifestResourceStream("Form1.de.resources")))["Title"]);
			System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(satellite);
			Assert.Equal("Sample Product", version.ProductName);
			Assert.Equal("1.2.3.4", version.ProductVersion);
			Assert.Equal("Sample Company", version.CompanyName);
			Assert.Equal("Sample Copyright", version.LegalCopyright);
		}

		[Fact]
		public void Net11AssemblyGivesResxFilesProjectFileAndCommandLine()
		{
			Dictionary<string, object> form1 = TestInputs.SampleValues();
			// A byte-array entry that the written resx must leave out; the exceptions dialog below
			// has to list it.
			form1["Data"] = new byte[] { 1, 2, 3 };
			ProjectNode project = window.Open(TestInputs.EmitAssembly(Path.Combine(dir, "Build11.exe"), "v1.1.4322", Forms(form1)));
			Translate((ProjectNode)project.Nodes[0]);
			Build(project);

			string resx = Path.Combine(dir, "de", "Form1.de.resx");
			// The resx must reference assemblies of version 1.0.5000.0.
			Assert.Contains("Version=1.0.5000.0", File.ReadAllText(resx));
			Dictionary<string, object> built = Read(new ResXResourceReader(resx));
			Assert.Equal("Hallo", built["Title"]);
			Assert.False(built.ContainsKey("Data"));
			string projectFile = Path.Combine(dir, "de", "project.txt");
			string[] lines = File.ReadAllLines(projectFile);
			// The first four lines of project.txt are fixed headers. The resx paths only need to
			// appear somewhere in the file.
			Assert.Equal(new[] { "Project Name=Build11.resources", "Language=de", "Product=Sample Product", "Product Version=1.2.3.4" }, lines.Take(4));
			Assert.Contains(resx, lines);
			Assert.Contains(Path.Combine(dir, "de", "Other.de.resx"), lines);
			Assert.Contains("LocBuild011.exe \"" + projectFile + "\"", window.Results);

			// The dialog opens over the main window and lists the value the writer left out.
			int listed = -1;
			Form owner = null;
			// Registered before the command runs. The handler counts list rows whose second column
			// reads Data, then closes the form.
			TestProgram.WhenShown<LocResWriter0110.Net011ExceptionsForm>(form =>
			{
				owner = form.Owner;
				listed = ((ListView)form.Controls.Find("listView", true)[0]).Items.Cast<ListViewItem>().Count(i => i.SubItems[1].Text == "Data");
				form.Close();
			});
			window.Get<TreeView>("projectTree").SelectedNode = project;
			window.Execute("actionNet011Exceptions");
			Assert.Same(window.Form, owner);
			Assert.Equal(1, listed);
		}

		[Fact]
		public void OutputDirectoryOfTheProjectOptionsTakesTheBuild()
		{
			ProjectNode project = window.Open(TestInputs.WriteResx(Path.Combine(dir, "Form.resx"), TestInputs.SampleValues()));
			string output = Path.Combine(dir, "out");
			// Setting Directory on the first MainOptions row sends the output to the out folder
			// without a language subfolder, and nothing is written to the default de folder.
			project.ProjectOptions.OptionsData.MainOptions[0].Directory = output;
			Build(project);
			Assert.True(File.Exists(Path.Combine(output, "Form.resx")));
			Assert.False(File.Exists(Path.Combine(dir, "de", "Form.resx")));
		}
	}
}
