using System;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Reflection;
using Localize.Net.Dictionary;

namespace Localize.Net.Utils
{
	/// <summary>
	/// Single dictionary entry in the list
	/// It uses the reflection to discover ILocDictionary implementations in the same directory with the executable.
	/// </summary>
	internal class DictManager
	{
		public DictManager(string title, string assemblyName, string className)
		{
			this.title = title;
			// Type.GetType needs an assembly name, not a path, so only the bare file name is kept.
			// For example, MyDict.dll becomes MyDict.
			this.assemblyName = Path.GetFileNameWithoutExtension(assemblyName);
			this.className = className;

			// One dictionary instance is created per manager and shared through WorkDictInstance.
			// Changing AssemblyName or ClassName later does not replace it.
			workDictInstance = GetDictInstance();
		}

		/// <summary>
		/// Creates an instance of the corresponding ILocDictionary class using the reflection
		/// </summary>
		public ILocDictionary GetDictInstance()
		{
			// Returns null when either name is empty.
			if(className.Length == 0 || assemblyName.Length == 0)
				return null;

			// The name is built as "Class,Assembly". GetType throws if it is not found and ignores
			// case. The type needs a public parameterless constructor.
			return (ILocDictionary)Type.GetType(string.Format("{0},{1}", className, assemblyName), true, true).GetConstructor(Type.EmptyTypes).Invoke(new object[]{});
		}

		/// <summary>
		/// Gets the list of ILocDictionary implementations, to bind the list of ILocDictionary -s in the picker dialogs
		/// </summary>
		public static SortBindingList<DictManager> DictManagerList
		{
			get
			{
				// The list is built on first access and cached. Later calls return the same list
				// without scanning the directory again.
				if(dictManagerList == null)
				{
					dictManagerList = new SortBindingList<DictManager>();

					Type iLoc = typeof(ILocDictionary);
					//Discover all the assemblies
					string path = Path.GetDirectoryName(Application.ExecutablePath);
					// Every DLL beside the executable is loaded and scanned, not only the
					// plug-ins.
					string[] dlls = Directory.GetFiles(path, "*.dll");
                    foreach(string dll in dlls)
                    {
                        Assembly assembly;
                        Type[] types;
                        // A native DLL, or one whose types cannot be loaded, holds no plug-in and
                        // is passed over.
                        try
                        {
                            assembly = Assembly.LoadFile(dll);

                            //Interate the types of the current assembly
                            types = assembly.GetTypes();
                        }
                        catch(BadImageFormatException)
                        {
                            continue;
                        }
                        catch(ReflectionTypeLoadException)
                        {
                            continue;
                        }
                        foreach(Type type in types)
                        {
                            //If it is not an interface or an abstract class and implements ILocDictionary, then add to the list
                            if(!type.IsInterface && !type.IsAbstract && iLoc.IsAssignableFrom(type))
                            {
                                // Each implementation is one entry titled by its assembly's
                                // AssemblyTitle. An assembly with several implementations gives
                                // several entries with the same title.
                                dictManagerList.Add(new DictManager(((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title, dll, type.FullName));
                            }
                        }
                    }
				}

				return dictManagerList;
			}
		}

		/// <summary>
		/// Try to find a DictManager with the given parameters
		/// </summary>
		/// <param name="assemblyName">name of the contatining assembly</param>
		/// <param name="className">full type name within the assembly</param>
		/// <returns>manager instance or null if not found</returns>
		public static DictManager FindManager(string assemblyName, string className)
		{
			DictManager selected = null;

			// Reading the property builds the cache first. Matching is exact and case-sensitive
			// against the stored name, which has no extension.
			if(DictManagerList != null)
			{
				foreach(DictManager manager in dictManagerList)
					if(manager.assemblyName.CompareTo(assemblyName) == 0 && manager.className.CompareTo(className) == 0)
					{
						selected = manager;
						break;
					}
			}

			return selected;
		}

		#region Properties for the binding

		/// <summary>
		/// Fetches an instance of the dictionary
		/// </summary>
		public ILocDictionary WorkDictInstance
		{
			get { return workDictInstance; }
		}

		/// <summary>
		/// Title of the dictionary (readonly)
		/// </summary>
		public string Title
		{
			get { return title; }
		}

		/// <summary>
		/// prefix of current translation (has to be set)
		/// </summary>
		public string DictionaryName
		{
			get { return dictionaryName; }
			set { dictionaryName = value; }
		}

		/// <summary>
		/// Name of the implemented assembly (readonly)
		/// </summary>
		public string AssemblyName
		{
			get { return assemblyName; }
			set { assemblyName = value; }
		}

		/// <summary>
		/// Name of the class implementing ILocDictionary (readonly)
		/// </summary>
		public string ClassName
		{
			get { return className; }
			set { className = value; }
		}
		#endregion

		private string title;
		private string dictionaryName;
		private string assemblyName;
		private string className;

		private ILocDictionary workDictInstance;				//Instance of the ILocDictionary interface for later lookup

		private static SortBindingList<DictManager> dictManagerList = null;
	}
}
