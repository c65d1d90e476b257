/*
 * Declares delegate signatures for opening a project in a given language, opening one silently
 * with an external flag, and showing styled messages.
 */
using System.Windows.Forms;
using System.Drawing;
using Localize.Net;
using Localize.Net.Dictionary;
using Localize.Net.Utils;
using Localize.Net.LocEditors;

namespace Localize.Net
{
	internal delegate void EventOpenProject(string projectName, string language);
	internal delegate void EventOpenSilent(string projectName, string language, bool toExternal);
	internal delegate void EventShowMessage(string message, FontStyle msgStyle, Color msgColor);
}
