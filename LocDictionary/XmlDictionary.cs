using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Localize.Net.Dictionary
{
	/// <summary>
	/// The program's own dictionary: one XML file per name and language in the program's folder,
	/// named "&lt;name&gt;.&lt;language&gt;.dict.xml" ("any" stands for the language "*").
	/// </summary>
	public class XmlDictionary : ILocDictionary
	{
		private const string FileExtension = ".dict.xml";
		private const string AnyLanguage = "*";
		private const string AnyLanguageFile = "any";

		private LocDictStruct2 dictStruct = new LocDictStruct2();
		private string name = "";
		private string language = "";
		private bool loading = false;
		private bool forceView = false;
		private int refCount = 0;

		public event Action<bool> Modified;

		public XmlDictionary()
		{
			// Every change of the entries, also a row deleted straight from the grid, marks the
			// dictionary modified.
			dictStruct.Dictionary.RowChanged += new DataRowChangeEventHandler(Entries_Changed);
			dictStruct.Dictionary.RowDeleted += new DataRowChangeEventHandler(Entries_Changed);
			dictStruct.Seconds.RowChanged += new DataRowChangeEventHandler(Entries_Changed);
			dictStruct.Seconds.RowDeleted += new DataRowChangeEventHandler(Entries_Changed);
		}

		private void Entries_Changed(object sender, DataRowChangeEventArgs e)
		{
			if (!loading && e.Action != DataRowAction.Commit && e.Action != DataRowAction.Rollback)
				DoModified(true);
		}

		private void DoModified(bool modified)
		{
			if (Modified != null)
				Modified(modified);
		}

		#region Stored files

		private static string Folder
		{
			get { return Path.GetDirectoryName(Application.ExecutablePath); }
		}

		private static string LanguagePart(string language)
		{
			return language == AnyLanguage ? AnyLanguageFile : language;
		}

		private static string FileName(string name, string language)
		{
			return Path.Combine(Folder, name + "." + LanguagePart(language) + FileExtension);
		}

		/// <summary>
		/// The stored files of the name for the language, or for every language with "*".
		/// </summary>
		private static List<string> StoredFiles(string name, string language)
		{
			List<string> files = new List<string>();
			string storedName, storedLanguage;
			foreach (string file in Directory.GetFiles(Folder, "*" + FileExtension))
				if (ParseFile(file, out storedName, out storedLanguage) && storedName == name &&
					(language == AnyLanguage || storedLanguage == LanguagePart(language)))
					files.Add(file);
			return files;
		}

		/// <summary>
		/// "General.de.dict.xml" gives "General" and "de": the language is the part after the
		/// last dot. A file without that part is not a dictionary.
		/// </summary>
		private static bool ParseFile(string file, out string name, out string languagePart)
		{
			string stem = Path.GetFileName(file);
			stem = stem.Substring(0, stem.Length - FileExtension.Length);
			int dot = stem.LastIndexOf('.');
			name = dot < 0 ? "" : stem.Substring(0, dot);
			languagePart = stem.Substring(dot + 1);
			return dot > 0;
		}

		#endregion

		public void OpenName(string name, string language)
		{
			this.name = name == null ? "" : name;
			this.language = language == null ? "" : language;

			loading = true;
			try
			{
				dictStruct.Clear();
				string file = FileName(this.name, this.language);
				if (this.name.Length > 0 && File.Exists(file))
					dictStruct.ReadXml(file);
				dictStruct.AcceptChanges();
			}
			finally
			{
				loading = false;
			}
		}

		public void SaveDictionary()
		{
			// A dictionary opened without a name has no file.
			if (name.Length > 0)
				dictStruct.WriteXml(FileName(name, language));
			dictStruct.AcceptChanges();
			DoModified(false);
		}

		public List<string> GetNameList(string language)
		{
			List<string> names = new List<string>();
			string storedName, storedLanguage;
			foreach (string file in Directory.GetFiles(Folder, "*" + FileExtension))
				if (ParseFile(file, out storedName, out storedLanguage) && !names.Contains(storedName) &&
					(language == AnyLanguage || storedLanguage == LanguagePart(language)))
					names.Add(storedName);
			names.Sort(StringComparer.CurrentCultureIgnoreCase);
			return names;
		}

		/// <summary>
		/// The list shows the names themselves.
		/// </summary>
		public string GetNamePrefix(string listedName)
		{
			return listedName;
		}

		/// <summary>
		/// Renames the stored file of the language; with "*" the files of every language. A file
		/// whose new name is taken already, or that would get an empty name, stays as it is.
		/// </summary>
		public void Rename(string oldName, string newName, string language)
		{
			if (string.IsNullOrEmpty(newName)) return;
			string storedName, storedLanguage;
			foreach (string file in StoredFiles(oldName, language))
			{
				ParseFile(file, out storedName, out storedLanguage);
				string target = Path.Combine(Folder, newName + "." + storedLanguage + FileExtension);
				if (!File.Exists(target))
					File.Move(file, target);
			}
			if (name == oldName && (language == AnyLanguage || language == this.language))
				name = newName;
		}

		/// <summary>
		/// Deletes the stored file of the language; with "*" the files of every language.
		/// </summary>
		public void Remove(string listedName, string language)
		{
			foreach (string file in StoredFiles(GetNamePrefix(listedName), language))
				File.Delete(file);
		}

		public bool IsMyDictionary(string name, string language)
		{
			return this.name == name && this.language == language;
		}

		public LocDictStruct2.DictionaryRow NewDictionaryRow(string language, string origText)
		{
			LocDictStruct2.DictionaryRow row = dictStruct.Dictionary.NewDictionaryRow();
			row.Language = language;
			row.OrigText = origText;
			dictStruct.Dictionary.AddDictionaryRow(row);
			return row;
		}

		public void UpdateDictionaryRow(LocDictStruct2.DictionaryRow row, string language, string origText, string translText)
		{
			// Only changed values are written, so an unchanged entry keeps its state.
			if (row.Language != language)
				row.Language = language;
			if (row.OrigText != origText)
				row.OrigText = origText;
			if (row.TranslText != translText)
				row.TranslText = translText;
		}

		/// <summary>
		/// Replaces the row's second translations; null and empty items are left out (under Mono
		/// the DictEdit grid may commit a blank row).
		/// </summary>
		public void UpdateSecondTranslates(LocDictStruct2.DictionaryRow row, string[] seconds)
		{
			List<string> texts = new List<string>();
			foreach (string text in seconds)
				if (!string.IsNullOrEmpty(text))
					texts.Add(text);

			LocDictStruct2.SecondsRow[] old = row.GetSecondsRows();
			bool same = old.Length == texts.Count;
			for (int i = 0; same && i < old.Length; i++)
				same = old[i].TranslText == texts[i];
			if (same)
				return;

			foreach (LocDictStruct2.SecondsRow second in old)
				second.Delete();
			foreach (string text in texts)
				dictStruct.Seconds.AddSecondsRow(row, text);
		}

		public void DeleteTranslation(LocDictStruct2.DictionaryRow row)
		{
			// The relation's constraint deletes the second translations with the entry.
			row.Delete();
		}

		public LocDictStruct2.DictionaryRow FindRow(string language, string origText)
		{
			foreach (LocDictStruct2.DictionaryRow row in dictStruct.Dictionary)
				if (row.RowState != DataRowState.Deleted && row.Language == language && row.OrigText == origText)
					return row;
			return null;
		}

		public string AutoTranslate(string origText, string language)
		{
			LocDictStruct2.DictionaryRow row = FindRow(language, origText);
			return row == null ? null : row.TranslText;
		}

		public LocDictStruct2 DictStruct
		{
			get { return dictStruct; }
		}

		/// <summary>
		/// The name with the language it is opened for, e.g. "General (de)".
		/// </summary>
		public string OpenedName
		{
			get { return string.Format("{0} ({1})", name, language); }
		}

		public bool ForceView
		{
			get { return forceView; }
			set { forceView = value; }
		}

		public int RefCount
		{
			get { return refCount; }
		}

		public void AddRef()
		{
			refCount++;
		}

		public void RemoveRef()
		{
			if (refCount > 0)
				refCount--;
		}
	}
}
