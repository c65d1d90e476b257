/*
 * Checks that LocResWriter0110.ResXResourceWriter writes resx files in the .NET 1.1 layout. Rows
 * are written one AddResource call each. The file is then checked twice: as XML for its headers
 * and data attributes, and by reading it back with ResXResourceReader to confirm that the values
 * survive. The second test shows that a value the writer cannot store is left out of the file and
 * recorded in the static Exceptions list, which Net011ExceptionsForm displays. That list is shared
 * by every file written during a run, so entries are picked out by file name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using LocResWriter0110;
using Xunit;

namespace Localize.Net.Tests
{
	public class ResXWriter011Tests
	{
		/// <summary>
		/// The reader and writer headers must both carry this assembly name after their type names.
		/// </summary>
		private const string Forms11 = "System.Windows.Forms, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

		/// <summary>
		/// Marked serializable, yet the writer still leaves it out, as the second test shows.
		/// </summary>
		[Serializable]
		private class Plain
		{
		}

		/// <summary>
		/// Writes as ProjectNode.BuildProject does for a .NET 1.1 assembly: one AddResource per row.
		/// </summary>
		private static string Write(string path, params object[] keysAndValues)
		{
			// The file is read only after the using block has disposed the writer; keys and values
			// alternate, so the array needs an even length or the last value index runs past its
			// end.
			using (IResourceWriter rw = new LocResWriter0110.ResXResourceWriter(path))
				for (int i = 0; i < keysAndValues.Length; i += 2)
					rw.AddResource((string) keysAndValues[i], keysAndValues[i + 1]);
			return path;
		}

		private static Hashtable Read(string path)
		{
			Hashtable values = new Hashtable();
			// Entries are the deserialized objects; a repeated key would overwrite the earlier
			// one.
			using (ResXResourceReader reader = new ResXResourceReader(path))
				foreach (DictionaryEntry entry in reader)
					values[entry.Key] = entry.Value;
			return values;
		}

		[Fact]
		public void WritesTheNet11FormatThatResXReaderReadsBack()
		{
			string path = Write(Path.Combine(TestProgram.NewWorkFolder(), "Form1.de.resx"),
				"Button.Text", "Abbrechen",
				"Button.Size", new Size(80, 25),
				"Button.Location", new Point(10, 20),
				"Label.ForeColor", Color.Red,
				"Picture.Image", new Bitmap(4, 3),
				"Picture.BackgroundImage", null);

			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			Assert.Equal("text/microsoft-resx", doc.SelectSingleNode("/root/resheader[@name='resmimetype']/value").InnerText);
			Assert.Equal("1.3", doc.SelectSingleNode("/root/resheader[@name='version']/value").InnerText);
			Assert.Equal("System.Resources.ResXResourceReader, " + Forms11, doc.SelectSingleNode("/root/resheader[@name='reader']/value").InnerText);
			Assert.Equal("System.Resources.ResXResourceWriter, " + Forms11, doc.SelectSingleNode("/root/resheader[@name='writer']/value").InnerText);
			// For example, Size(80, 25) is stored as the text "80, 25" with a type attribute, a
			// string gets no type attribute, and a Bitmap is stored as base64 bytes with the
			// bytearray mimetype.
			XmlElement size = (XmlElement) doc.SelectSingleNode("/root/data[@name='Button.Size']");
			Assert.Equal("System.Drawing.Size, System.Drawing, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", size.GetAttribute("type"));
			Assert.Equal("80, 25", size.InnerText);
			Assert.False(((XmlElement) doc.SelectSingleNode("/root/data[@name='Button.Text']")).HasAttribute("type"));
			XmlElement image = (XmlElement) doc.SelectSingleNode("/root/data[@name='Picture.Image']");
			Assert.Equal("application/x-microsoft.net.object.bytearray.base64", image.GetAttribute("mimetype"));
			Assert.StartsWith("System.Drawing.Bitmap, System.Drawing, Version=1.0.5000.0,", image.GetAttribute("type"));

			Hashtable values = Read(path);
			Assert.Equal("Abbrechen", values["Button.Text"]);
			Assert.Equal(new Size(80, 25), values["Button.Size"]);
			Assert.Equal(new Point(10, 20), values["Button.Location"]);
			Assert.Equal(Color.Red, values["Label.ForeColor"]);
			Assert.Equal(new Size(4, 3), Assert.IsType<Bitmap>(values["Picture.Image"]).Size);
			// A null value is still written, so the key reads back present with a null value
			// instead of missing.
			Assert.True(values.ContainsKey("Picture.BackgroundImage"));
			Assert.Null(values["Picture.BackgroundImage"]);
		}

		[Fact]
		public void LeavesOutAValueItCannotWriteAndTheDialogListsIt()
		{
			string path = Path.Combine(TestProgram.NewWorkFolder(), "Form2.de.resx");
			// A build repeated on the same file lists what it left out once.
			for (int i = 0; i < 2; i++)
				Write(path, "Button.Text", "OK", "Button.Tag", new Plain());

			Assert.Equal(new[] { "Button.Text" }, Read(path).Keys.Cast<string>());
			// Single, filtered by this path, proves that the second write to the same file did not
			// add a duplicate entry.
			Net011Exception left = Assert.Single(LocResWriter0110.ResXResourceWriter.Exceptions, ex => ex.FileName == path);
			Assert.Equal("Button.Tag", left.Key);
			Assert.Equal(typeof(Plain).FullName, left.TypeName);
			Assert.NotEmpty(left.Reason);

			// The program is started before the form is created, and DoEvents lets the form load
			// and fill its list before it is checked.
			TestProgram.Start();
			Net011ExceptionsForm form = new Net011ExceptionsForm();
			form.Show();
			TestProgram.DoEvents();
			ListView list = form.Controls.OfType<ListView>().Single();
			// The list shows every recorded entry from the whole run, not just this file's; the
			// item text is the file name and the second column is the key.
			Assert.Equal(LocResWriter0110.ResXResourceWriter.Exceptions.Count, list.Items.Count);
			Assert.Contains(list.Items.Cast<ListViewItem>(), item => item.Text == path && item.SubItems[1].Text == "Button.Tag");
			form.Close();
		}
	}
}
