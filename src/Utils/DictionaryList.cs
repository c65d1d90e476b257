using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Localize.Net.Dictionary;

namespace Localize.Net.Utils
{
  /// <summary>
  /// Contains information about each opened dictionary and the Page that contains the DictGrid for the dictionary
  /// </summary>
  internal class DictionaryList
  {
    /// <summary>
    /// knows if the passed data is this dictionary
    /// </summary>
    /// <param name="assemblyName">name of the assembly that holds the dictionary type</param>
    /// <param name="className">dictionary type name</param>
    /// <param name="language">dictionary language</param>
    /// <param name="dictName">dictionary name</param>
    public bool IsMyDictionary(string assemblyName, string className, string language, string dictName)
    {
      // All three checks must hold: assembly simple name and full type name are compared ordinally
      // and case-sensitively, then the dictionary itself decides on name and language. Throws if
      // no dictionary has been set.
      return dictionary.GetType().Assembly.GetName().Name.CompareTo(assemblyName) == 0 && dictionary.GetType().ToString().CompareTo(className) == 0 && dictionary.IsMyDictionary(dictName, language);
    }
    /// <summary>
    /// Sets/Gets the actual dictionary
    /// </summary>
    public ILocDictionary Dictionary { 
      get {
        return dictionary;
      }
      set {
        // Each assignment of a non-null dictionary calls AddRef, so setting the same instance
        // twice counts it twice; the previous dictionary gets no matching release here.
        dictionary = value;
        if (dictionary != null)
          dictionary.AddRef();
      }
    }

    public string OpenedName
    {
      get
      {
        // Returns an empty string rather than null while no dictionary is set.
        return this.dictionary == null ? "" : this.dictionary.OpenedName;
      }
    }

    /// <summary>
    ///Sets/Gets the page that shows the opened dictionary
    /// </summary>
    public TabPage DictPage { 
      get {
        return dictPage;
      } 
      set {
        dictPage = value;
      }
    }

    private ILocDictionary dictionary;
    private TabPage dictPage;
  }
}
