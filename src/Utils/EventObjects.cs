/*
 * Declares two enums plus delegate signatures for closing a project node and for assigning,
 * opening and closing dictionaries per language.
 */
using System.Windows.Forms;
using Localize.Net;
using Localize.Net.Dictionary;
using Localize.Net.Utils;
using Localize.Net.LocEditors;

namespace Localize.Net.Utils
{
	internal enum AssemblyVersion { None, Ver011, Ver020 };
	internal enum ResourceFileType { Assembly, Resources, ResX }

	internal delegate void EventCloseNode( ProjectNode node );
	internal delegate DictManager EventAssignDictionary(string lang);
	/// <summary>
	/// Takes a DictManager, the type an EventAssignDictionary handler returns, plus a dictionary
	/// name and language.
	/// </summary>
	internal delegate ILocDictionary EventOpenDictionary(DictManager dictManager, string dictName, string lang);
	internal delegate void EventCloseDictionary(ILocDictionary dictionary);
}
