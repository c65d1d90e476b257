using System.Windows.Forms;
using Localize.Net.Dictionary;

namespace Localize.Net
{
	// PLACEHOLDER: completed by the export/import work.
	internal class ExportImportForm : Form
	{
		public ExportImportForm(ILocDictionary dictionary, DataGridView grid) { }
	}
}
