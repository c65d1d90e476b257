/*
 * Builds, once per process, a sortable list of every named culture with its display name and an
 * optional flag picture, holding each entry as a LangList item.
 */
using System;
using System.Drawing;
using System.Globalization;
using Localize.Net.Properties;
using System.Resources;

namespace Localize.Net.Utils {
    internal class LangList {
        private static SortBindingList<LangList> languageSource = null;

        private string name;
        private string displayName;
        private Image flag = null;

        public LangList() { }

        public LangList(object flag, string name, string displayName) {
            // A flag that is not a Bitmap, including a missing one, leaves the entry without a
            // picture.
            if (flag is Bitmap) this.flag = (Bitmap)flag;
            this.name = name;
            this.displayName = displayName;
        }

        public static SortBindingList<LangList> LanguageSource {
            get {
                // Built on the first read only; later reads return the same list, so changes
                // callers make to it persist.
                if (languageSource == null) {
                    languageSource = new SortBindingList<LangList>();
                    CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
                    foreach (CultureInfo culture in cultures) {
                        // The invariant culture has an empty name and is left out.
                        if (culture.Name != "") {
                            // For example, culture de-AT looks up flgde_AT first; if that is
                            // absent, the key is cut at its first underscore and flgde is tried.
                            string flagKey = "flg" + culture.Name.Replace('-', '_');
                            object flag = Resources.ResourceManager.GetObject(flagKey);
                            if (flag == null)
                                flag = Resources.ResourceManager.GetObject(flagKey.Split('_')[0]);
                            languageSource.Add(new LangList(flag, culture.Name, culture.DisplayName));
                        }
                    }
                }
                return languageSource;
            }
        }

        public Image Flag {
            get { return flag; }
            set { flag = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        public string DisplayName {
            get { return displayName; }
            set { displayName = value; }
        }
    }
}
