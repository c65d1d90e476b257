using System.IO;
using System.Linq;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Global and project options (OptionSets) and their effect on the rows of a resource.
	/// </summary>
	public class OptionsTests
	{
		private readonly string dir = TestProgram.NewWorkFolder();

		private OptionSets Global()
		{
			OptionSets global = new OptionSets(Path.Combine(dir, "Localize.Net.exe"), null, "*");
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
			OptionSets project = new OptionSets(Path.Combine(dir, "Form.resx"), Global(), "de");
			project.OptionsData.Ignored.AddIgnoredRow(true, false, "Caption");
			project.OptionsData.Designated.AddDesignatedRow(true, "OK");
			Assert.True(project.IsIgnored("Form.Caption"));
			Assert.True(project.IsIgnored("Button.Size"));
			Assert.True(project.IsDesignated("OK"));
			Assert.True(project.IsDesignated("Font"));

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
			LocResourcer resourcer = new LocResourcer(true, dir, "Form", "en", project);
			using (FileStream fs = File.OpenRead(resx))
				resourcer.ProcessResources(fs);

			string[] keys = resourcer.ResStrings.Select(r => r.Key).ToArray();
			Assert.DoesNotContain("$this.Name", keys);
			Assert.DoesNotContain("Empty.Text", keys);
			Assert.Contains("Title", keys);
			ResourceRow designated = resourcer.ResStrings.Single(r => r.Key == "Label.Text");
			Assert.Equal(TranslStatus.Design, designated.Status);
			Assert.Equal("Font", designated.Translate);
			Assert.DoesNotContain("Button.Size", resourcer.ResProperties.Select(r => r.Key));

			// Without Empty lines the empty row shows.
			project.OptionsData.MainOptions[0].EmptyLines = false;
			resourcer.CheckView();
			Assert.Contains("Empty.Text", resourcer.ResStrings.Select(r => r.Key));
		}
	}
}
