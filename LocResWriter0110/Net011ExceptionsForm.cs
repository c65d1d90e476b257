using System.Windows.Forms;

namespace LocResWriter0110
{
	// PLACEHOLDER: completed by the build-output work.
	public class Net011ExceptionsForm : Form
	{
	}
}
