using System;
using System.Windows.Forms;

namespace Localize.Net
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Both calls must run before the first form is created; false selects GDI text rendering.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainLocForm());
    }

  }
}
