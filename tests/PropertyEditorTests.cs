/*
 * Tests how form property values are loaded from a resx file and edited. OpenResx writes the given
 * values to a fresh folder and runs them through LocResourcer, which sorts the rows into property
 * and picture lists. AnswerDialog queues a handler that fills in and closes the PropertyEditForm
 * dialog, so it must run before the call that opens that dialog. The handler reports the dialog's
 * title through the static shownTitle, which the test reads once the editing call has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Localize.Net.LocEditors;
using Localize.Net.Utils;
using Xunit;

namespace Localize.Net.Tests
{
	public class PropertyEditorTests
	{
		/// <summary>
		/// Each call gets its own work folder, so tests never read each other's files; the rows
		/// exist only after ProcessResources has read the stream, which happens before the
		/// resourcer is returned.
		/// </summary>
		private static LocResourcer OpenResx(Dictionary<string, object> values)
		{
			TestProgram.Start();
			string dir = TestProgram.NewWorkFolder();
			string path = TestInputs.WriteResx(Path.Combine(dir, "Form1.resx"), values);
			LocResourcer resourcer = new LocResourcer(true, dir, "Form1.resx", "en", new OptionSets(Path.Combine(dir, "x.resx"), null, "de"));
			using (Stream stream = File.OpenRead(path))
				resourcer.ProcessResources(stream);
			return resourcer;
		}

		private static ResourceRow Row(LocResourcer resourcer, string key)
		{
			return resourcer.ResManager.Find(r => r.Key == key);
		}

		/// <summary>
		/// Reset to null by every AnswerDialog call, so a dialog that never opens leaves null here
		/// and the title check fails.
		/// </summary>
		private static string shownTitle;

		/// <summary>
		/// Answers the editor's dialog: notes its title, sets the holder's value as the grid does,
		/// then presses OK or Cancel.
		/// </summary>
		private static void AnswerDialog(object value, bool ok)
		{
			shownTitle = null;
			// The handler runs when the form is shown, so it has to be queued before the editing
			// call, not after it.
			TestProgram.WhenShown<PropertyEditForm>(form =>
			{
				shownTitle = form.Text;
				PropertyGrid grid = (PropertyGrid)form.Controls["propertyGrid"];
				// The value is set through the TypeDescriptor property named "Value" on the grid's
				// selected object, as the property grid does, so the object the grid edits must
				// expose a property of that name.
				TypeDescriptor.GetProperties(grid.SelectedObject)["Value"].SetValue(grid.SelectedObject, value);
				(ok ? form.AcceptButton : form.CancelButton).PerformClick();
			});
		}

		[Fact]
		public void ResourcerFindsEditorAndSortsValues()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Button.Size"] = new Size(75, 23);
			values["Button.Location"] = new Point(10, 20);
			values["Label.ForeColor"] = Color.Red;
			values["Picture.Image"] = new Bitmap(4, 4);
			values["Build.Date"] = new DateTime(2020, 1, 2);
			LocResourcer resourcer = OpenResx(values);

			// A TypeIndex of zero or more means the resourcer found an editor for the value's
			// type.
			foreach (string key in new[] { "Button.Size", "Button.Location", "Label.ForeColor", "Picture.Image" })
				Assert.True(Row(resourcer, key).TypeIndex >= 0, key);
			// The DateTime row has no editor but is still listed with the properties, while the
			// Bitmap goes to ResPictures and not to ResProperties; keys are sorted before
			// comparing, so row order does not matter.
			Assert.True(Row(resourcer, "Build.Date").TypeIndex < 0);
			Assert.Equal(new[] { "Build.Date", "Button.Location", "Button.Size", "Label.ForeColor" },
				resourcer.ResProperties.Select(r => r.Key).OrderBy(k => k));
			Assert.Equal("Picture.Image", Assert.Single(resourcer.ResPictures).Key);
		}

		[Fact]
		public void EditorClaimsFormValueTypes()
		{
			PropertyEditor editor = new PropertyEditor();
			// Simple values, sizes, points, rectangles, padding, colours, fonts, enums and images
			// are claimed; strings, DateTime, byte arrays and ImageListStreamer are not.
			foreach (Type type in new[] { typeof(bool), typeof(int), typeof(Size), typeof(SizeF), typeof(Point),
				typeof(Rectangle), typeof(Padding), typeof(Color), typeof(Font), typeof(AnchorStyles),
				typeof(Bitmap), typeof(Icon) })
				Assert.True(editor.KnownType(type), type.Name);
			foreach (Type type in new[] { typeof(string), typeof(DateTime), typeof(byte[]), typeof(ImageListStreamer) })
				Assert.False(editor.KnownType(type), type.Name);
		}

		[Fact]
		public void ChangedValueOnOkIsDesigned()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Button.Size"] = new Size(75, 23);
			LocResourcer resourcer = OpenResx(values);
			ResourceRow row = Row(resourcer, "Button.Size");

			AnswerDialog(new Size(90, 30), true);
			resourcer.TranslateProperty(row);
			// The dialog title is the row's key, and OK with a new Size stores that Size as the
			// translation with status Design.
			Assert.Equal("Button.Size", shownTitle);
			Assert.Equal(new Size(90, 30), row.Translate);
			Assert.Equal(TranslStatus.Design, row.Status);
		}

		[Fact]
		public void CancelGivesValueBackAsTranslated()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Label.ForeColor"] = Color.Red;
			LocResourcer resourcer = OpenResx(values);
			ResourceRow row = Row(resourcer, "Label.ForeColor");

			AnswerDialog(Color.Blue, false);
			resourcer.TranslateProperty(row);
			// Cancel puts the original Color.Red back as the translation and sets status
			// Translated, not Design.
			Assert.Equal(Color.Red, row.Translate);
			Assert.Equal(TranslStatus.Translated, row.Status);
		}

		[Fact]
		public void EmptiedValueOnOkKeepsValue()
		{
			Font font = new Font(FontFamily.GenericSansSerif, 9f);
			// No resx is opened here, so the program is started directly before the dialog can be
			// shown.
			TestProgram.Start();
			AnswerDialog(null, true);
			// Pressing OK after the value was set to null hands back the same Font instance, not
			// null.
			Assert.Same(font, new PropertyEditor().EditValue("Label.Font", font));
		}
	}
}
