using System;
using System.Collections.Generic;

namespace Localize.Net.Dictionary
{
	/// <summary>
	/// A translation dictionary: a named set of entries, each an original text in a language with
	/// its main translation and any second translations, opened for one target language.
	/// </summary>
	public interface ILocDictionary
	{
		/// <summary>
		/// Raised with true when the entries change and with false after they are saved.
		/// </summary>
		event Action<bool> Modified;

		/// <summary>
		/// Opens the dictionary stored under the name for the language, or starts it empty.
		/// </summary>
		void OpenName(string name, string language);
		/// <summary>
		/// Writes the entries and accepts their changes.
		/// </summary>
		void SaveDictionary();
		/// <summary>
		/// Lists the dictionaries stored for the language ("*": any language).
		/// </summary>
		List<string> GetNameList(string language);
		/// <summary>
		/// The name that OpenName and Rename take for a name from GetNameList.
		/// </summary>
		string GetNamePrefix(string listedName);
		void Rename(string oldName, string newName, string language);
		void Remove(string listedName, string language);
		bool IsMyDictionary(string name, string language);

		LocDictStruct2.DictionaryRow NewDictionaryRow(string language, string origText);
		void UpdateDictionaryRow(LocDictStruct2.DictionaryRow row, string language, string origText, string translText);
		void UpdateSecondTranslates(LocDictStruct2.DictionaryRow row, string[] seconds);
		void DeleteTranslation(LocDictStruct2.DictionaryRow row);
		/// <summary>
		/// The entry for the original text in the language, or null.
		/// </summary>
		LocDictStruct2.DictionaryRow FindRow(string language, string origText);
		/// <summary>
		/// The main translation of the original text in the language, or null.
		/// </summary>
		string AutoTranslate(string origText, string language);

		LocDictStruct2 DictStruct { get; }
		/// <summary>
		/// The name shown for the opened dictionary.
		/// </summary>
		string OpenedName { get; }
		/// <summary>
		/// Set when the user opened the dictionary himself.
		/// </summary>
		bool ForceView { get; set; }
		int RefCount { get; }
		void AddRef();
		void RemoveRef();
	}
}
