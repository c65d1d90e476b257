/*
 * Holds three separate tables: MainOptions with its settings row, and Ignored and Designated, each
 * keyed by its text column. No column has a default, so any value the file leaves out stays
 * DBNull. Every typed getter goes through Get, which throws StrongTypingException on DBNull, so
 * callers test the matching Is…Null method before reading. Rows are added whole through ItemArray,
 * whose positions must match the column order set in each table's constructor.
 */
using System;
using System.Data;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Typed DataSet of an ".options" file: one MainOptions row with the flags and the dictionary,
	/// the Ignored key texts and the Designated original texts. A value that the file does not
	/// hold stays null (Is…Null), so that the superior set can supply it.
	/// </summary>
	public class OptionsDataset : DataSet
	{
		public OptionsDataset()
		{
			DataSetName = "OptionsDataset";
			Tables.Add(new MainOptionsDataTable());
			Tables.Add(new IgnoredDataTable());
			Tables.Add(new DesignatedDataTable());
		}

		public MainOptionsDataTable MainOptions
		{
			get { return (MainOptionsDataTable)Tables["MainOptions"]; }
		}

		public IgnoredDataTable Ignored
		{
			get { return (IgnoredDataTable)Tables["Ignored"]; }
		}

		public DesignatedDataTable Designated
		{
			get { return (DesignatedDataTable)Tables["Designated"]; }
		}

		/// <summary>
		/// The value of a typed column, which must not be null.
		/// </summary>
		private static T Get<T>(DataRow row, string column)
		{
			// The check comes before the cast because unboxing DBNull would otherwise fail with an
			// InvalidCastException that names no column; this message names both the column and
			// the table.
			if (row.IsNull(column))
				throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column, row.Table.TableName), null);
			return (T)row[column];
		}

		public class MainOptionsDataTable : DataTable, System.Collections.IEnumerable
		{
			public MainOptionsDataTable() : base("MainOptions")
			{
				// With no DefaultValue anywhere, a new row starts all DBNull, which keeps a
				// missing value distinct from false or an empty string.
				Columns.Add("Ignored", typeof(bool));
				Columns.Add("Designated", typeof(bool));
				Columns.Add("AutoTransl", typeof(bool));
				Columns.Add("EmptyLines", typeof(bool));
				Columns.Add("DictAssembly", typeof(string));
				Columns.Add("DictClass", typeof(string));
				Columns.Add("DictName", typeof(string));
				Columns.Add("Directory", typeof(string));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public MainOptionsRow this[int index]
			{
				get { return (MainOptionsRow)Rows[index]; }
			}

			public MainOptionsRow AddMainOptionsRow(bool ignored, bool designated, bool autoTransl, bool emptyLines, string dictAssembly, string dictClass, string dictName, string directory)
			{
				MainOptionsRow row = (MainOptionsRow)NewRow();
				// ItemArray fills columns by position, so the arguments must stay in constructor
				// order: the four flags, then dictAssembly, dictClass, dictName and directory.
				row.ItemArray = new object[] { ignored, designated, autoTransl, emptyLines, dictAssembly, dictClass, dictName, directory };
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new MainOptionsDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(MainOptionsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MainOptionsRow(builder);
			}
		}

		public class MainOptionsRow : DataRow
		{
			internal MainOptionsRow(DataRowBuilder builder) : base(builder)
			{
			}

			public bool Ignored
			{
				get { return Get<bool>(this, "Ignored"); }
				set { this["Ignored"] = value; }
			}

			public bool Designated
			{
				get { return Get<bool>(this, "Designated"); }
				set { this["Designated"] = value; }
			}

			public bool AutoTransl
			{
				get { return Get<bool>(this, "AutoTransl"); }
				set { this["AutoTransl"] = value; }
			}

			public bool EmptyLines
			{
				get { return Get<bool>(this, "EmptyLines"); }
				set { this["EmptyLines"] = value; }
			}

			public string DictAssembly
			{
				get { return Get<string>(this, "DictAssembly"); }
				set { this["DictAssembly"] = value; }
			}

			public string DictClass
			{
				get { return Get<string>(this, "DictClass"); }
				set { this["DictClass"] = value; }
			}

			public string DictName
			{
				get { return Get<string>(this, "DictName"); }
				set { this["DictName"] = value; }
			}

			public string Directory
			{
				get { return Get<string>(this, "Directory"); }
				set { this["Directory"] = value; }
			}

			/// <summary>
			/// Each of these reports whether the matching getter would throw, so callers can fall
			/// back to another value first.
			/// </summary>
			public bool IsIgnoredNull() { return IsNull("Ignored"); }
			public bool IsDesignatedNull() { return IsNull("Designated"); }
			public bool IsAutoTranslNull() { return IsNull("AutoTransl"); }
			public bool IsEmptyLinesNull() { return IsNull("EmptyLines"); }
			public bool IsDictAssemblyNull() { return IsNull("DictAssembly"); }
			public bool IsDictClassNull() { return IsNull("DictClass"); }
			public bool IsDictNameNull() { return IsNull("DictName"); }
		}

		public class IgnoredDataTable : DataTable, System.Collections.IEnumerable
		{
			public IgnoredDataTable() : base("Ignored")
			{
				Columns.Add("iActive", typeof(bool));
				Columns.Add("iPosition", typeof(bool));
				// iText is the primary key, so each text appears once. Adding a duplicate throws
				// ConstraintException, and the key column refuses null.
				PrimaryKey = new DataColumn[] { Columns.Add("iText", typeof(string)) };
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public IgnoredRow FindByiText(string iText)
			{
				// Returns null when no row matches. Matching follows the set's CaseSensitive
				// setting, which is false by default, so "Open" would find a row stored as "open".
				return (IgnoredRow)Rows.Find(iText);
			}

			public IgnoredRow AddIgnoredRow(bool iActive, bool iPosition, string iText)
			{
				IgnoredRow row = (IgnoredRow)NewRow();
				// The order iActive, iPosition, iText matches the constructor, where iText is
				// added last as the key.
				row.ItemArray = new object[] { iActive, iPosition, iText };
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new IgnoredDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(IgnoredRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new IgnoredRow(builder);
			}
		}

		public class IgnoredRow : DataRow
		{
			internal IgnoredRow(DataRowBuilder builder) : base(builder)
			{
			}

			public bool iActive
			{
				get { return Get<bool>(this, "iActive"); }
				set { this["iActive"] = value; }
			}

			public bool iPosition
			{
				get { return Get<bool>(this, "iPosition"); }
				set { this["iPosition"] = value; }
			}

			public string iText
			{
				get { return Get<string>(this, "iText"); }
				set { this["iText"] = value; }
			}
		}

		public class DesignatedDataTable : DataTable, System.Collections.IEnumerable
		{
			public DesignatedDataTable() : base("Designated")
			{
				Columns.Add("dActive", typeof(bool));
				// dText is the key, with the same rules as iText: one row per text, null refused,
				// and duplicates throw.
				PrimaryKey = new DataColumn[] { Columns.Add("dText", typeof(string)) };
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public DesignatedRow FindBydText(string dText)
			{
				// Returns null when the text is absent; case is ignored unless the set's
				// CaseSensitive is turned on.
				return (DesignatedRow)Rows.Find(dText);
			}

			public DesignatedRow AddDesignatedRow(bool dActive, string dText)
			{
				DesignatedRow row = (DesignatedRow)NewRow();
				// The order dActive, dText matches the column order of the constructor.
				row.ItemArray = new object[] { dActive, dText };
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new DesignatedDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(DesignatedRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DesignatedRow(builder);
			}
		}

		public class DesignatedRow : DataRow
		{
			internal DesignatedRow(DataRowBuilder builder) : base(builder)
			{
			}

			public bool dActive
			{
				get { return Get<bool>(this, "dActive"); }
				set { this["dActive"] = value; }
			}

			public string dText
			{
				get { return Get<string>(this, "dText"); }
				set { this["dText"] = value; }
			}
		}
	}
}
