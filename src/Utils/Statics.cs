using System.Drawing;
using System.IO;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Helpers and the status colours shared by the project tree and the resource pages.
	/// </summary>
	internal static class Statics
	{
		public static readonly Color NewColor = Color.LightGreen;
		public static readonly Color NoTranslateColor = Color.LightCoral;
		public static readonly Color QuasiTranslColor = Color.Khaki;

		/// <summary>
		/// Creates the directory unless it exists.
		/// </summary>
		public static void CreateDirectory(string path)
		{
			if (!Directory.Exists(path)) Directory.CreateDirectory(path);
		}
	}
}
