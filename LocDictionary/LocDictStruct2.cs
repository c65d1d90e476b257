/*
 * Builds a two-table DataSet in its constructor. Each Dictionary row holds one original text and
 * its main translation. Seconds rows hang under it through the nested relation Dictionary_Seconds,
 * which joins the auto-numbered Id to DictionaryId. Typed row classes wrap column access in casts,
 * and the table overrides make NewRow, Clone and loading produce those typed rows. Seconds rows
 * are linked only by AddSecondsRow, which sets the parent before adding the row, and are read back
 * per entry through GetSecondsRows.
 */
using System;
using System.Data;

namespace Localize.Net.Dictionary
{
	/// <summary>
	/// Typed DataSet of a dictionary: table Dictionary holds the entries (Lock, Language of the
	/// original text, OrigText, main TranslText), its child table Seconds the second translations.
	/// </summary>
	public class LocDictStruct2 : DataSet
	{
		/// <summary>
		/// The relation is registered under this name and later looked up by it in ChildRelations
		/// and GetChildRows.
		/// </summary>
		private const string RelationName = "Dictionary_Seconds";

		public LocDictStruct2()
		{
			DataSetName = "LocDictStruct2";
			Tables.Add(new DictionaryDataTable());
			Tables.Add(new SecondsDataTable());
			DataRelation relation = new DataRelation(RelationName, Dictionary.Columns["Id"], Seconds.Columns["DictionaryId"]);
			// Nested makes WriteXml put each Seconds element inside its Dictionary element.
			// Because DictionaryId is hidden, this nesting is what restores the parent link on
			// ReadXml.
			relation.Nested = true;
			Relations.Add(relation);
		}

		public DictionaryDataTable Dictionary
		{
			get { return (DictionaryDataTable)Tables["Dictionary"]; }
		}

		public SecondsDataTable Seconds
		{
			get { return (SecondsDataTable)Tables["Seconds"]; }
		}

		public class DictionaryDataTable : DataTable, System.Collections.IEnumerable
		{
			public DictionaryDataTable() : base("Dictionary")
			{
				DataColumn id = Columns.Add("Id", typeof(int));
				// New rows are numbered from 1 upwards, so the first entry gets Id 1, the next 2,
				// and so on.
				id.AutoIncrement = true;
				id.AutoIncrementSeed = 1;
				id.ColumnMapping = MappingType.Attribute;
				// The defaults matter because the typed getters cast without a null check; a
				// DBNull cell would make the cast to bool or string throw.
				Columns.Add("Lock", typeof(bool)).DefaultValue = false;
				Columns.Add("Language", typeof(string)).DefaultValue = "";
				Columns.Add("OrigText", typeof(string)).DefaultValue = "";
				Columns.Add("TranslText", typeof(string)).DefaultValue = "";
				PrimaryKey = new DataColumn[] { id };
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public DictionaryRow this[int index]
			{
				// The cast holds because NewRowFromBuilder creates every row of this table as a
				// DictionaryRow.
				get { return (DictionaryRow)Rows[index]; }
			}

			public DictionaryRow NewDictionaryRow()
			{
				// Returns a detached row already holding the defaults; it enters the table only
				// through AddDictionaryRow.
				return (DictionaryRow)NewRow();
			}

			public void AddDictionaryRow(DictionaryRow row)
			{
				Rows.Add(row);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// These three overrides let Clone, Copy, NewRow and XML loading build typed tables and
			/// rows, so the casts elsewhere in the set never meet a plain DataRow.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new DictionaryDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(DictionaryRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DictionaryRow(builder);
			}
		}

		public class SecondsDataTable : DataTable, System.Collections.IEnumerable
		{
			public SecondsDataTable() : base("Seconds")
			{
				DataColumn id = Columns.Add("DictionaryId", typeof(int));
				// Hidden keeps the foreign key out of the XML; the nested relation carries the
				// link instead.
				id.ColumnMapping = MappingType.Hidden;
				Columns.Add("TranslText", typeof(string)).DefaultValue = "";
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public SecondsRow AddSecondsRow(DictionaryRow parent, string translText)
			{
				SecondsRow row = (SecondsRow)NewRow();
				// The parent is set before Rows.Add, so the row joins the table already linked.
				// parent must be a row of this set's Dictionary table, since the relation is
				// looked up through parent.Table.
				row.SetParentRow(parent, parent.Table.ChildRelations[RelationName]);
				row.TranslText = translText;
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new SecondsDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(SecondsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SecondsRow(builder);
			}
		}

		public class DictionaryRow : DataRow
		{
			internal DictionaryRow(DataRowBuilder builder) : base(builder)
			{
			}

			public bool Lock
			{
				get { return (bool)this["Lock"]; }
				set { this["Lock"] = value; }
			}

			public string Language
			{
				get { return (string)this["Language"]; }
				set { this["Language"] = value; }
			}

			public string OrigText
			{
				get { return (string)this["OrigText"]; }
				set { this["OrigText"] = value; }
			}

			public string TranslText
			{
				get { return (string)this["TranslText"]; }
				set { this["TranslText"] = value; }
			}

			public SecondsRow[] GetSecondsRows()
			{
				// GetChildRows returns plain DataRow elements, and Array.Copy casts each one into
				// the typed array. An entry with no second translations gives an empty array.
				DataRow[] rows = GetChildRows(RelationName);
				SecondsRow[] seconds = new SecondsRow[rows.Length];
				Array.Copy(rows, seconds, rows.Length);
				return seconds;
			}
		}

		public class SecondsRow : DataRow
		{
			internal SecondsRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string TranslText
			{
				get { return (string)this["TranslText"]; }
				set { this["TranslText"] = value; }
			}
		}
	}
}
