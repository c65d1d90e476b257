using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Localize.Net.Dictionary
{
	/// <summary>
	/// The program's own export/import module: a UTF-8 text file, one entry a line, the fields
	/// separated by tabs: language, original, translation, then any second translations.
	/// Backslashes, tabs and line breaks inside a text are written as \\, \t, \n and \r.
	/// </summary>
	public class TextExportImport : IDictExportImport
	{
		public string ExiName
		{
			get { return "Text file (tab-separated)"; }
		}

		public void Export(IEnumerable<LocDictStruct2.DictionaryRow> rows, string fileName)
		{
			using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
			{
				foreach (LocDictStruct2.DictionaryRow row in rows)
				{
					List<string> fields = new List<string>();
					fields.Add(Escape(row.Language));
					fields.Add(Escape(row.OrigText));
					fields.Add(Escape(row.TranslText));
					foreach (LocDictStruct2.SecondsRow second in row.GetSecondsRows())
						fields.Add(Escape(second.TranslText));
					writer.WriteLine(string.Join("\t", fields.ToArray()));
				}
			}
		}

		/// <summary>
		/// An entry with the same language and original is updated, the others are added. A line
		/// without an original is skipped.
		/// </summary>
		public void Import(ILocDictionary dictionary, string fileName)
		{
			foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				string[] fields = line.Split('\t');
				for (int i = 0; i < fields.Length; i++)
					fields[i] = Unescape(fields[i]);
				if (fields.Length < 2 || fields[1].Length == 0)
					continue;

				string language = fields[0];
				string origText = fields[1];
				string translText = fields.Length > 2 ? fields[2] : "";
				string[] seconds = new string[fields.Length > 3 ? fields.Length - 3 : 0];
				if (seconds.Length > 0)
					Array.Copy(fields, 3, seconds, 0, seconds.Length);

				LocDictStruct2.DictionaryRow row = dictionary.FindRow(language, origText);
				if (row == null)
					row = dictionary.NewDictionaryRow(language, origText);
				dictionary.UpdateDictionaryRow(row, language, origText, translText);
				dictionary.UpdateSecondTranslates(row, seconds);
			}
		}

		private static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		private static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length)
				{
					char next = text[++i];
					switch (next)
					{
						case 't': c = '\t'; break;
						case 'n': c = '\n'; break;
						case 'r': c = '\r'; break;
						default: c = next; break;
					}
				}
				result.Append(c);
			}
			return result.ToString();
		}
	}
}
