/*
 * Holds the translations being edited for one entry in a single table, each row with a Default
 * flag and a Translate text. Rows come either from AddEditTranslRow or from the typed overrides
 * used by NewRow. The row getters turn null cells into false and an empty string, so a row a bound
 * grid adds with cells left empty still reads without throwing.
 */
using System;
using System.Data;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Typed DataSet behind the DictEdit dialog: the translations of one entry, the checked one
	/// (Default) being the main translation.
	/// </summary>
	public class DictEditSet : DataSet
	{
		public DictEditSet()
		{
			DataSetName = "DictEditSet";
			Tables.Add(new EditTranslDataTable());
		}

		public EditTranslDataTable EditTransl
		{
			get { return (EditTranslDataTable)Tables["EditTransl"]; }
		}

		public class EditTranslDataTable : DataTable, System.Collections.IEnumerable
		{
			public EditTranslDataTable() : base("EditTransl")
			{
				// The defaults apply only to rows made by NewRow; a cell set to DBNull later is
				// covered by the getters' null checks.
				Columns.Add("Default", typeof(bool)).DefaultValue = false;
				Columns.Add("Translate", typeof(string)).DefaultValue = "";
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public EditTranslRow this[int index]
			{
				get { return (EditTranslRow)Rows[index]; }
			}

			public EditTranslRow AddEditTranslRow(bool isDefault, string translate)
			{
				// Both values are set before Rows.Add, so the row enters the table complete.
				EditTranslRow row = (EditTranslRow)NewRow();
				row.Default = isDefault;
				row.Translate = translate;
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new EditTranslDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(EditTranslRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EditTranslRow(builder);
			}
		}

		public class EditTranslRow : DataRow
		{
			internal EditTranslRow(DataRowBuilder builder) : base(builder)
			{
			}

			public bool Default
			{
				// Null reads as false, so a cell never set counts as unchecked.
				get { return IsNull("Default") ? false : (bool)this["Default"]; }
				set { this["Default"] = value; }
			}

			public string Translate
			{
				get { return IsNull("Translate") ? "" : (string)this["Translate"]; }
				set { this["Translate"] = value; }
			}
		}
	}
}
