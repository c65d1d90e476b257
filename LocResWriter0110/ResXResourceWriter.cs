using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;

namespace LocResWriter0110
{
	/// <summary>
	/// Writes a .resx file that the ResXResourceReader of .NET 1.1 reads: the header of resx
	/// version 1.3, type names of the 1.0.5000.0 assemblies, and each value as a string through
	/// its TypeConverter or, for images and the like, as bytes. The file is written on Generate,
	/// Close or Dispose.
	/// </summary>
	public class ResXResourceWriter : IResourceWriter
	{
		private const string ResMimeType = "text/microsoft-resx";
		private const string Version = "1.3";
		private const string ByteArrayMimeType = "application/x-microsoft.net.object.bytearray.base64";
		private const string FormsAssembly = "System.Windows.Forms, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
		// Public key tokens of the assemblies .NET 1.1 carries under the version 1.0.5000.0.
		private static readonly string[] FrameworkTokens = { "b77a5c561934e089", "b03f5f7f11d50a3a" };

		private static readonly List<Net011Exception> exceptions = new List<Net011Exception>();

		private string fileName;
		// Name, type (null for a string), mimetype (null for a string form) and value of each row.
		private List<string[]> rows = new List<string[]>();
		private bool generated;

		public ResXResourceWriter(string fileName)
		{
			this.fileName = fileName;
			// A file written again replaces what its earlier build left out.
			exceptions.RemoveAll(delegate(Net011Exception ex) { return ex.FileName == fileName; });
		}

		/// <summary>
		/// The values left out of the files written in this session, in the order met.
		/// </summary>
		public static IList<Net011Exception> Exceptions
		{
			get { return exceptions.AsReadOnly(); }
		}

		public void AddResource(string name, string value)
		{
			AddResource(name, (object) value);
		}

		public void AddResource(string name, byte[] value)
		{
			AddResource(name, (object) value);
		}

		/// <summary>
		/// A value with no converter to and from string or byte[], or one that fails to convert,
		/// is left out and added to Exceptions.
		/// </summary>
		public void AddResource(string name, object value)
		{
			if (value == null)
			{
				rows.Add(new string[] { name, "System.Resources.ResXNullRef, " + FormsAssembly, null, "" });
				return;
			}
			if (value is string)
			{
				rows.Add(new string[] { name, null, null, (string) value });
				return;
			}
			string reason;
			try
			{
				TypeConverter tc = TypeDescriptor.GetConverter(value);
				if (tc.CanConvertTo(typeof(string)) && tc.CanConvertFrom(typeof(string)))
				{
					rows.Add(new string[] { name, TypeName(value.GetType()), null, tc.ConvertToInvariantString(value) });
					return;
				}
				if (tc.CanConvertTo(typeof(byte[])) && tc.CanConvertFrom(typeof(byte[])))
				{
					byte[] data = (byte[]) tc.ConvertTo(value, typeof(byte[]));
					rows.Add(new string[] { name, TypeName(value.GetType()), ByteArrayMimeType, Convert.ToBase64String(data) });
					return;
				}
				reason = "No converter to and from string or byte[]";
			}
			catch (Exception ex)
			{
				reason = ex.Message;
			}
			exceptions.Add(new Net011Exception(fileName, name, value.GetType().FullName, reason));
		}

		public void Generate()
		{
			if (generated)
				throw new InvalidOperationException("The resource file has already been written.");
			generated = true;
			using (XmlTextWriter xw = new XmlTextWriter(fileName, Encoding.UTF8))
			{
				xw.Formatting = Formatting.Indented;
				xw.WriteStartDocument();
				xw.WriteStartElement("root");
				WriteHeader(xw, "resmimetype", ResMimeType);
				WriteHeader(xw, "version", Version);
				WriteHeader(xw, "reader", "System.Resources.ResXResourceReader, " + FormsAssembly);
				WriteHeader(xw, "writer", "System.Resources.ResXResourceWriter, " + FormsAssembly);
				foreach (string[] row in rows)
				{
					xw.WriteStartElement("data");
					xw.WriteAttributeString("name", row[0]);
					if (row[1] != null)
						xw.WriteAttributeString("type", row[1]);
					if (row[2] != null)
						xw.WriteAttributeString("mimetype", row[2]);
					xw.WriteElementString("value", row[3]);
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
			}
		}

		public void Close()
		{
			if (!generated)
				Generate();
		}

		public void Dispose()
		{
			Close();
		}

		private static void WriteHeader(XmlTextWriter xw, string name, string value)
		{
			xw.WriteStartElement("resheader");
			xw.WriteAttributeString("name", name);
			xw.WriteElementString("value", value);
			xw.WriteEndElement();
		}

		/// <summary>
		/// "Type, Assembly" with the version 1.0.5000.0 for the assemblies of the framework.
		/// </summary>
		private static string TypeName(Type type)
		{
			AssemblyName asm = type.Assembly.GetName();
			byte[] token = asm.GetPublicKeyToken();
			if (token != null && Array.IndexOf(FrameworkTokens, BitConverter.ToString(token).Replace("-", "").ToLowerInvariant()) >= 0)
				asm.Version = new Version(1, 0, 5000, 0);
			return type.FullName + ", " + asm.FullName;
		}
	}

	/// <summary>
	/// A value that the .NET 1.1 writer left out of a file, and why.
	/// </summary>
	public class Net011Exception
	{
		public readonly string FileName;
		public readonly string Key;
		public readonly string TypeName;
		public readonly string Reason;

		public Net011Exception(string fileName, string key, string typeName, string reason)
		{
			FileName = fileName;
			Key = key;
			TypeName = typeName;
			Reason = reason;
		}
	}
}
