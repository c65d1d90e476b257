/*
 * Small dialog with one text box whose text is read and set through Result, closed by its OK or
 * Cancel button.
 */
using System.Windows.Forms;

namespace Localize.Net
{
    partial class SingleTextEdit : Form
    {
        public SingleTextEdit()
        {
            InitializeComponent();
        }

        public string Result
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }

        }
    }
}
