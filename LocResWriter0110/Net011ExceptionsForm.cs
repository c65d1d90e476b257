using System.Windows.Forms;

namespace LocResWriter0110
{
	/// <summary>
	/// Lists the values that the .NET 1.1 writer left out of the files built in this session.
	/// </summary>
	public partial class Net011ExceptionsForm : Form
	{
		public Net011ExceptionsForm()
		{
			InitializeComponent();
			foreach (Net011Exception ex in ResXResourceWriter.Exceptions)
				listView.Items.Add(new ListViewItem(new string[] { ex.FileName, ex.Key, ex.TypeName, ex.Reason }));
		}
	}
}
