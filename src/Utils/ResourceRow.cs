using System;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Translation status of a resource row. Design is the lowest; a row at or above Translated is
	/// still to be translated. NEW, NEW_RESOURCE, NO_TRANSLATE, NEW_UNTRANSLATED, QUASI_TRANSLATE
	/// and DONE are the names the page actions and colours use for the same values.
	/// </summary>
	public enum TranslStatus
	{
		Design = 0,
		Original = 1,
		Translated = 2,
		InWork = 3,
		QuasiTranslated = 4,
		NoTranslated = 5,

		DONE = Design,
		NEW = Translated,
		NEW_RESOURCE = Translated,
		QUASI_TRANSLATE = QuasiTranslated,
		NO_TRANSLATE = NoTranslated,
		NEW_UNTRANSLATED = NoTranslated
	}

	/// <summary>
	/// Why a row is not shown as an ordinary row: 0 shows it, 255 hides it.
	/// </summary>
	public enum Visibility : byte
	{
		Visible = 0,
		ByDesignated = 1,
		Hidden = 255
	}

	/// <summary>
	/// One resource value with its translation; kept in the project's ".store" file.
	/// </summary>
	[Serializable]
	public class ResourceRow
	{
		private string key = "";
		private object original;
		private object translate;
		private TranslStatus status = TranslStatus.InWork;
		private bool rowLock;
		private int typeIndex = -1;
		private byte visibility;

		[field: NonSerialized]
		public event Action<bool> Modified;

		public string Key
		{
			get { return key; }
			set { key = value; }
		}

		public object Original
		{
			get { return original; }
			set { original = value; }
		}

		public object Translate
		{
			get { return translate; }
			set
			{
				if (!Equals(translate, value))
				{
					translate = value;
					DoModified();
				}
			}
		}

		public TranslStatus Status
		{
			get { return status; }
			set
			{
				if (status != value)
				{
					status = value;
					DoModified();
				}
			}
		}

		public bool RowLock
		{
			get { return rowLock; }
			set
			{
				if (rowLock != value)
				{
					rowLock = value;
					DoModified();
				}
			}
		}

		/// <summary>
		/// Index of the property editor that knows the value's type, or -1.
		/// </summary>
		public int TypeIndex
		{
			get { return typeIndex; }
			set { typeIndex = value; }
		}

		public string TypeName
		{
			get { return original == null ? "" : original.GetType().Name; }
		}

		public byte Visibility
		{
			get { return visibility; }
			set { visibility = value; }
		}

		private void DoModified()
		{
			if (Modified != null) Modified(true);
		}
	}

	/// <summary>
	/// What the ".store" file kept of a row.
	/// </summary>
	internal class StoredRow
	{
		public StoredRow(bool rowLock, object original, object translate, TranslStatus status)
		{
			RowLock = rowLock;
			Original = original;
			Translate = translate;
			Status = status;
		}

		public bool RowLock { get; private set; }
		public object Original { get; private set; }
		public object Translate { get; private set; }
		public TranslStatus Status { get; private set; }
	}
}
