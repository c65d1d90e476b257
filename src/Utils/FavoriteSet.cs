/*
 * Models a two-level list: Project rows each carry a Favorite name and own File rows through the
 * nested relation Project_File, keyed on a hidden auto-numbered Id. Projects are made with
 * NewProjectRow and added with AddProjectRow. Files are made only through AddFileRow, which ties
 * them to a project already in the table, and are read back per project with GetFileRows. Both key
 * columns are hidden, so the XML form holds only names, flags and languages, nested by project.
 */
using System;
using System.Data;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Typed DataSet of "favorites.xml": groups (Project) of files (File) with their target
	/// languages.
	/// </summary>
	public class FavoriteSet : DataSet
	{
		private const string RelationName = "Project_File";

		public FavoriteSet()
		{
			DataSetName = "FavoriteSet";
			Tables.Add(new ProjectDataTable());
			Tables.Add(new FileDataTable());
			DataRelation relation = new DataRelation(RelationName, Project.Columns["Id"], File.Columns["ProjectId"]);
			// Because Id and ProjectId are both hidden, this nesting is the only thing in the XML
			// that ties a file to its project when it is read back.
			relation.Nested = true;
			Relations.Add(relation);
		}

		public ProjectDataTable Project
		{
			get { return (ProjectDataTable)Tables["Project"]; }
		}

		public FileDataTable File
		{
			get { return (FileDataTable)Tables["File"]; }
		}

		public class ProjectDataTable : DataTable, System.Collections.IEnumerable
		{
			public ProjectDataTable() : base("Project")
			{
				DataColumn id = Columns.Add("Id", typeof(int));
				id.AutoIncrement = true;
				id.AutoIncrementSeed = 1;
				// Projects are numbered 1, 2, 3 in creation order. Being hidden, the number is
				// never written, so it exists only in memory and is assigned again on each load.
				id.ColumnMapping = MappingType.Hidden;
				Columns.Add("Favorite", typeof(string)).DefaultValue = "";
				PrimaryKey = new DataColumn[] { id };
			}

			public ProjectRow NewProjectRow()
			{
				return (ProjectRow)NewRow();
			}

			public void AddProjectRow(ProjectRow row)
			{
				Rows.Add(row);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new ProjectDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProjectRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProjectRow(builder);
			}
		}

		public class FileDataTable : DataTable, System.Collections.IEnumerable
		{
			public FileDataTable() : base("File")
			{
				Columns.Add("ProjectId", typeof(int)).ColumnMapping = MappingType.Hidden;
				Columns.Add("FileName", typeof(string)).DefaultValue = "";
				// External alone defaults to true, so a File element read without an External
				// value counts as external.
				Columns.Add("External", typeof(bool)).DefaultValue = true;
				Columns.Add("Language", typeof(string)).DefaultValue = "";
			}

			public FileRow AddFileRow(ProjectRow parent, string fileName, bool external, string language)
			{
				FileRow row = (FileRow)NewRow();
				// parent must already be in the Project table. The link is made before Rows.Add so
				// the row never sits in the table without a project.
				row.SetParentRow(parent, parent.Table.ChildRelations[RelationName]);
				row.FileName = fileName;
				row.External = external;
				row.Language = language;
				Rows.Add(row);
				return row;
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			protected override DataTable CreateInstance()
			{
				return new FileDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(FileRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new FileRow(builder);
			}
		}

		public class ProjectRow : DataRow
		{
			internal ProjectRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Favorite
			{
				get { return (string)this["Favorite"]; }
				set { this["Favorite"] = value; }
			}

			public FileRow[] GetFileRows()
			{
				// Returns a typed copy of this project's files; a project without files gives an
				// empty array.
				DataRow[] rows = GetChildRows(RelationName);
				FileRow[] files = new FileRow[rows.Length];
				Array.Copy(rows, files, rows.Length);
				return files;
			}
		}

		public class FileRow : DataRow
		{
			internal FileRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string FileName
			{
				get { return (string)this["FileName"]; }
				set { this["FileName"] = value; }
			}

			public bool External
			{
				get { return (bool)this["External"]; }
				set { this["External"] = value; }
			}

			public string Language
			{
				get { return (string)this["Language"]; }
				set { this["Language"] = value; }
			}
		}
	}
}
