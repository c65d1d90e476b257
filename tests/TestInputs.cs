/*
 * Writes sample resources to disk for the tests: one set of values written as a .resx, as a binary
 * .resources, or embedded in a dynamic assembly. The assembly is saved and then patched in its
 * bytes to carry another runtime version. Each writer returns the path it was given, so a call can
 * be passed straight to the code that opens it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Text;
using System.Threading;

namespace Localize.Net.Tests
{
	/// <summary>
	/// Makes the files a user opens: a .resx, a .resources, and .NET 2.0 and 1.1 assemblies that
	/// embed .resources, all at run time.
	/// </summary>
	internal static class TestInputs
	{
		/// <summary>
		/// Several strings (one empty, one key starting with "$", one designated-looking text) and
		/// some non-string values.
		/// </summary>
		public static Dictionary<string, object> SampleValues()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			values["Title"] = "Hello";
			values["Button.Text"] = "Cancel";
			values["Empty.Text"] = "";
			values["$this.Name"] = "MainForm";
			values["Label.Text"] = "Font";
			values["Button.Size"] = new Size(75, 23);
			values["Button.Location"] = new Point(10, 20);
			values["Label.ForeColor"] = Color.Red;
			// A new blank Bitmap is made on each call, so no two value sets share one image.
			values["Picture.Image"] = new Bitmap(4, 4);
			return values;
		}

		public static string WriteResx(string path, IDictionary<string, object> values)
		{
			// Disposing the writer writes the file, so the path is returned only once the using
			// block has closed it.
			using (ResXResourceWriter writer = new ResXResourceWriter(path))
				foreach (KeyValuePair<string, object> value in values)
					writer.AddResource(value.Key, value.Value);
			return path;
		}

		public static string WriteResources(string path, IDictionary<string, object> values)
		{
			using (ResourceWriter writer = new ResourceWriter(path))
				foreach (KeyValuePair<string, object> value in values)
					writer.AddResource(value.Key, value.Value);
			return path;
		}

		/// <summary>
		/// Emits a library that embeds each named set of values as "&lt;name&gt;.resources" and
		/// carries product data, then stamps runtimeVersion ("v2.0.50727", "v1.1.4322") into its
		/// metadata in place of the version this runtime writes.
		/// </summary>
		public static string EmitAssembly(string path, string runtimeVersion, IDictionary<string, IDictionary<string, object>> resources)
		{
			AssemblyName name = new AssemblyName(Path.GetFileNameWithoutExtension(path));
			name.Version = new Version(1, 2, 3, 4);
			// Save access with the folder of path makes ab.Save write the assembly into that
			// folder.
			AssemblyBuilder ab = Thread.GetDomain().DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, Path.GetDirectoryName(path));
			ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyProductAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "Sample Product" }));
			ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyCompanyAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "Sample Company" }));
			ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyCopyrightAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "Sample Copyright" }));
			ab.SetCustomAttribute(new CustomAttributeBuilder(typeof(AssemblyTrademarkAttribute).GetConstructor(new[] { typeof(string) }), new object[] { "Sample Trademark" }));
			string fileName = Path.GetFileName(path);
			// The module's file name is the assembly's, so the whole assembly is the single file
			// at path.
			ModuleBuilder mb = ab.DefineDynamicModule(fileName, fileName);
			foreach (KeyValuePair<string, IDictionary<string, object>> resource in resources)
			{
				// Each named set becomes a public manifest resource, written when the assembly is
				// saved.
				IResourceWriter rw = mb.DefineResource(resource.Key + ".resources", "", ResourceAttributes.Public);
				foreach (KeyValuePair<string, object> value in resource.Value)
					rw.AddResource(value.Key, value.Value);
			}
			mb.DefineType("Sample.Marker", TypeAttributes.Public).CreateType();
			ab.Save(fileName);

			byte[] image = File.ReadAllBytes(path);
			byte[] current = Encoding.ASCII.GetBytes("v4.0.30319");
			int at = IndexOf(image, current);
			// The stamp is a zeroed buffer as long as the found text, so the new text is
			// zero-padded and no offset in the file moves: "v2.0.50727" fills all ten bytes,
			// "v1.1.4322" leaves one zero, and a longer text throws in CopyTo.
			byte[] stamp = new byte[current.Length];
			Encoding.ASCII.GetBytes(runtimeVersion).CopyTo(stamp, 0);
			Array.Copy(stamp, 0, image, at, stamp.Length);
			File.WriteAllBytes(path, image);
			return path;
		}

		private static int IndexOf(byte[] data, byte[] part)
		{
			// A plain scan: j counts matching bytes from each start i, a full match returns i, and
			// the loop bound keeps every i + j inside data; no match throws, so EmitAssembly fails
			// before it rewrites the file.
			for (int i = 0; i + part.Length <= data.Length; i++)
			{
				int j = 0;
				while (j < part.Length && data[i + j] == part[j]) j++;
				if (j == part.Length) return i;
			}
			throw new InvalidOperationException("runtime version not found");
		}
	}
}
