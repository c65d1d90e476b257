using System.Collections.Generic;

namespace Localize.Net.Dictionary
{
	/// <summary>
	/// A module that writes a dictionary's entries to a file and reads them back into a dictionary.
	/// </summary>
	public interface IDictExportImport
	{
		/// <summary>
		/// The module's name, as the export/import dialog lists it.
		/// </summary>
		string ExiName { get; }
		/// <summary>
		/// Writes the entries to the file.
		/// </summary>
		void Export(IEnumerable<LocDictStruct2.DictionaryRow> rows, string fileName);
		/// <summary>
		/// Adds the file's entries to the dictionary through its own methods.
		/// </summary>
		void Import(ILocDictionary dictionary, string fileName);
	}
}
