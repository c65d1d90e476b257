/*
 * Represents a localization project as a tree node and builds its translated output, and also
 * finds property editors in the DLLs beside the program. A root ProjectNode is made from a project
 * file path and a language. AnalyseProject then opens either an assembly, adding one child node
 * per embedded .resources stream, or a standalone .resources/.resx file, and attaches an
 * OptionSets and a LocResourcer to each loaded node. Build, close and translate-all calls made on
 * a child are passed up to the root, which walks its children. LocTypes loads IPropertyEditor
 * implementations once and lets callers pick an editor by the type it handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Localize.Net.Properties;

namespace Localize.Net.Utils
{
#region ProjectNode

/// <summary>
/// Root nodes come from the public constructor and hold the paths and assembly metadata. Child
/// nodes come from the private constructor and keep empty project and store paths, so they reach
/// those values through RootNode.
/// </summary>
internal class ProjectNode : TreeNode
{
  #region Events
  public event EventAssignDictionary AssignDictionary;
  public event EventOpenDictionary OpenDictionary;
  public event EventCloseDictionary CloseDictionary;
  public event EventCloseNode CloseNode;
  #endregion Events
  #region private fields
  /// <summary>
  /// Filled from the assembly attributes in LoadAssembly, then written to project.txt or the
  /// satellite's version info by BuildProject.
  /// </summary>
  private string product = "";
  private string productVersion = "";
  private string company = "";
  private string copyright = "";
  private string trademark = "";
  /// <summary>
  /// Stays "en" unless the assembly declares a non-empty neutral resources language, and is copied
  /// to every child before its resources are processed.
  /// </summary>
  private string sourceCulture = "en";

  private string projectName = "";

  private string projectPath = "";
  private string resourceName = "";
  private string storePath = "";
  private string localizePath = "";
  private string langName = "";

  /// <summary>
  /// Set only by SupportedNetVersion, so it stays None for .resources and .resx projects. The
  /// IsVersion properties read it from the root.
  /// </summary>
  private AssemblyVersion asmVersion = AssemblyVersion.None;
  private ResourceFileType resourceType = ResourceFileType.Assembly;
  private LocResourcer resourcer = null;
  private OptionSets projectOptions;
  #endregion private fields
  #region constructors
  /// <summary>
  /// With projectName "C:\p\App.exe" and langName "de": projectPath is "C:\p", resourceName is
  /// "App.exe", storePath is "C:\p\Loc_de", localizePath is "C:\p\de" and Text is "App". Both
  /// directories are created right away.
  /// </summary>
  public ProjectNode(String projectName, String langName)
	{
    this.projectName = projectName;
    projectPath = Path.GetDirectoryName(projectName);
    resourceName = Path.GetFileName(projectName);
    this.langName = langName;
    storePath = Path.Combine(projectPath, "Loc_"+langName);
    localizePath = Path.Combine(projectPath, langName);
    Statics.CreateDirectory(storePath);
    Statics.CreateDirectory(localizePath);
    Text = Path.GetFileNameWithoutExtension(resourceName);
	}

  /// <summary>
  /// Used only for embedded resource streams. projectName and storePath stay empty, which makes
  /// IsFile true and sends GetStorePath to the root.
  /// </summary>
  private ProjectNode(String resourceName)
  {
    this.resourceName = resourceName;
    Text = Path.GetFileNameWithoutExtension(resourceName);
    resourceType = ResourceFileType.Resources;
  }
  #endregion constructors
  #region DLL Import
  [DllImport("shell32.dll")]
  private static extern IntPtr ExtractIcon(SafeHandle hInst, string exeName, uint iconIndex);
  [DllImport("user32.dll")]
  private static extern bool DestroyIcon(IntPtr hIcon);
  #endregion DLL Import
  #region private methods
  /// <summary>
  /// The options file is keyed by storePath plus the resource name. The dictionary events are wired
  /// before CheckDictionary so its notifications reach this node's subscribers. Returns false when
  /// no work dictionary results.
  /// </summary>
  private bool AssignProjectOptions(OptionSets options)
  {
    bool retValue = true;
    projectOptions = new OptionSets(Path.Combine(storePath, resourceName),
                                    options, langName, true);
    // Adding an event field copies the handlers attached at this moment, so AssignDictionary,
    // OpenDictionary and CloseDictionary must be subscribed before AnalyseProject runs.
    projectOptions.AssignDictionary += AssignDictionary;
    projectOptions.OpenDictionary += OpenDictionary;
    projectOptions.CloseDictionary += CloseDictionary;
    projectOptions.CheckDictionary();
    if (projectOptions.WorkDictInstance == null)
    {
      Trace.WriteLine(Text, Resources.NotDictionary);
      retValue = false;
    }
    return retValue;
  }

  private void LoadAssembly(Assembly asm, ImageList imageList)
  {
    ImageIndex = 0;
    SelectedImageIndex = 0;
    // If the assembly manifest has no file under the resource name, the project file is opened
    // from disk instead.
    FileStream fs = asm.GetFile(resourceName) ?? File.OpenRead(projectName);
    IntPtr iconHandle = IntPtr.Zero;
    try
    {
      iconHandle = ExtractIcon(fs.SafeFileHandle, projectName, 0);
      System.Drawing.Icon smallIcon = null;
      // A zero handle means no icon was extracted, and the node keeps image index 0. Icons are
      // keyed by node text, so projects with the same name share one image-list entry.
      if (iconHandle.ToInt64() > 0)
      {
        smallIcon = System.Drawing.Icon.FromHandle(iconHandle);
        if (imageList.Images.IndexOfKey(Text) < 0)
          imageList.Images.Add(Text, smallIcon);
        ImageKey = Text;
        SelectedImageKey = Text;
      }
    }
    finally
    {
      // The image list keeps its own copy of the icon; the extracted handle is released.
      if (iconHandle.ToInt64() > 0) DestroyIcon(iconHandle);
      if (fs != null) fs.Dispose();
    }
    // Product ----------
    object[] productValue = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
    if (productValue.Length > 0) product = ((AssemblyProductAttribute)productValue[0]).Product;
    // Company ----------
    object[] companyValue = asm.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
    if (companyValue.Length > 0) company = ((AssemblyCompanyAttribute)companyValue[0]).Company;
    // Copyright -----------
    object[] copyrightValue = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
    if (copyrightValue.Length > 0) copyright = ((AssemblyCopyrightAttribute)copyrightValue[0]).Copyright;
    // Trademark -----------
    object[] trademarkValue = asm.GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
    if (trademarkValue.Length > 0) trademark = ((AssemblyTrademarkAttribute)trademarkValue[0]).Trademark;
    // Default Culture -----------
    object[] sourceValue = asm.GetCustomAttributes(typeof(NeutralResourcesLanguageAttribute), false);
    // An empty culture name in the attribute leaves the default culture in place.
    if (sourceValue.Length > 0 && ((NeutralResourcesLanguageAttribute)sourceValue[0]).CultureName.Length > 0)
      sourceCulture = ((NeutralResourcesLanguageAttribute)sourceValue[0]).CultureName;
    // Product Version ----------
    productVersion = asm.GetName().Version.ToString();
    // Analyse manifest resources ----------
    String[] resourceNames = asm.GetManifestResourceNames();
    if (resourceNames != null && resourceNames.Length > 0)
      foreach (String resName in resourceNames)
      {
        // Only manifest resources ending in ".resources" become children. The comparison is
        // case-sensitive.
        if (Path.GetExtension(resName).CompareTo(".resources") == 0)
        {
          ProjectNode node = new ProjectNode(resName);
          node.sourceCulture = sourceCulture;
          // A child's options are derived from the root's options and stored under the root's
          // store path plus the embedded resource name.
          node.projectOptions = new OptionSets(Path.Combine(storePath, resName), this.projectOptions, langName);
          node.projectOptions.AssignDictionary += AssignDictionary;
          node.projectOptions.OpenDictionary += OpenDictionary;
          node.projectOptions.CloseDictionary += CloseDictionary;
          node.projectOptions.CheckDictionary();
          // A child whose options give no work dictionary is skipped.
          if (node.projectOptions.WorkDictInstance == null)
          {
            Trace.WriteLine(node.Text, Resources.NotDictionary);
            continue;
          }

          // The node must be in the tree before LoadResource runs. Its own storePath is empty, so
          // GetStorePath finds the root through Parent.
          Nodes.Add(node);
          try
          {
            node.langName = langName;
            node.LoadResource(asm.GetManifestResourceStream(resName), false);
          }
          catch
          {
            // If loading fails, the child's work dictionary is closed and the node is removed, so
            // the tree holds only children that loaded.
            if (CloseDictionary != null) CloseDictionary(node.projectOptions.WorkDictInstance);
            Nodes.Remove(node);
            Trace.WriteLine(node.Text, Resources.ResourceReadingFailed);
          }
        }
      }
  }

  /// <summary>
  /// Image index 1 marks resource nodes. The status handler is attached before ProcessResources so
  /// that statuses raised while processing already colour the node.
  /// </summary>
  private void LoadResource(Stream stream, bool isResx)
  {
    ImageIndex = 1;
    SelectedImageIndex = 1;
    resourcer = new LocResourcer(isResx, GetStorePath(), Text, sourceCulture, projectOptions);
    resourcer.StatusEvent += new Action<TranslStatus>(resourcer_StatusEvent);

    resourcer.ProcessResources(stream);
  }

  /// <summary>
  /// Maps translation state to the node's background; any other state returns to the tree's own
  /// background through the empty colour, which needs no tree while the node is being loaded.
  /// </summary>
  private void resourcer_StatusEvent(TranslStatus status)
  {
    switch (status)
    {
      case TranslStatus.Translated:
        this.BackColor = Statics.NewColor;
        break;
      case TranslStatus.NoTranslated: // не переведен
        this.BackColor = Statics.NoTranslateColor;
        break;
      case TranslStatus.QuasiTranslated:
        this.BackColor = Statics.QuasiTranslColor;
        break;
      default:
        this.BackColor = System.Drawing.Color.Empty;
        break;
    }
  }

  /// <summary>
  /// A root returns its own store path. A child from an assembly has an empty path and returns the
  /// root's, such as "C:\p\Loc_de".
  /// </summary>
  private string GetStorePath()
  {
    if (storePath.Length > 0) return storePath;
    return RootNode.GetStorePath();
  }
  #endregion private methods
  #region private properties
  /// <summary>
  /// Climbs the chain of ProjectNode parents. A node whose parent is null or some other TreeNode is
  /// its own root.
  /// </summary>
  private ProjectNode RootNode
  {
    get
    {
      if (Parent != null && Parent is ProjectNode)
        return ((ProjectNode)Parent).RootNode;
      else
        return this;
    }
  }
  #endregion private properties
  #region public methods
  /// <summary>
  /// ".exe" and ".dll" are loaded as assemblies. For these the result comes from the runtime
  /// version check alone, and their contents are loaded only if a work dictionary is also found.
  /// </summary>
  public bool AnalyseProject(ImageList imageList, OptionSets options)
  {
    // возвращает, поддерживается ли файл
    bool retValue = false;
    string ext = Path.GetExtension(resourceName).ToLower();
    if (ext.CompareTo(".exe") == 0 || ext.CompareTo(".dll") == 0)
    {
      Assembly asm = Assembly.LoadFrom(projectName);
      retValue = SupportedNetVersion(asm);
      if (retValue && AssignProjectOptions(options))
        LoadAssembly(asm, imageList);
      asm = null;
    }
    else
    {
      // For any other extension the result is whether a work dictionary exists. Extensions other
      // than .resources and .resx leave resourceType as Assembly, so nothing is read.
      retValue = AssignProjectOptions(options);
      if (retValue)
      {
        if (ext.CompareTo(".resources") == 0)
          resourceType = ResourceFileType.Resources;
        else if (ext.CompareTo(".resx") == 0)
          resourceType = ResourceFileType.ResX;
        if (resourceType != ResourceFileType.Assembly)
        {
          using (FileStream fs = new FileStream(projectName, FileMode.Open, FileAccess.Read))
            LoadResource(fs, resourceType == ResourceFileType.ResX);
        }
      }
    }
    return retValue;
  }

  /// <summary>
  /// Accepts exactly the runtime strings "v1.1.4322" and "v2.0.50727". The 1.1 case is accepted but
  /// also logs the NonNative message; any other version is logged as unsupported.
  /// </summary>
  private bool SupportedNetVersion(Assembly asm)
  {
    bool retValue = true;
    if (asm.ImageRuntimeVersion.CompareTo("v1.1.4322") == 0)
    {
      asmVersion = AssemblyVersion.Ver011;
      Trace.WriteLine(String.Format(Resources.NonNative, asm.ManifestModule.Name, asm.ImageRuntimeVersion));
    }
    else if (asm.ImageRuntimeVersion.CompareTo("v2.0.50727") == 0)
      asmVersion = AssemblyVersion.Ver020;
    else
      retValue = false;
    if (!retValue)
      Trace.WriteLine(String.Format(Resources.NotSupportedNetVersion, asm.ImageRuntimeVersion, asm.ManifestModule.Name));
    return retValue;
  }

  /// <summary>
  /// Always runs on the root. Output goes to the options' Directory when it is set, and to
  /// localizePath otherwise.
  /// </summary>
  public void BuildProject()
  {
    if (Parent != null && Parent is ProjectNode)
    {
      RootNode.BuildProject();
      return;
    }
    string fileName;
    string locDir = localizePath;
    if (projectOptions.Directory.Length > 0)
    {
      locDir = projectOptions.Directory;
      Statics.CreateDirectory(locDir);
    }
    if (resourceType == ResourceFileType.Assembly)
    {
      // For "App.exe" this gives "App.resources", the base name for the satellite output.
      String asmName = Path.GetFileNameWithoutExtension(resourceName) + ".resources";
      if (asmVersion == AssemblyVersion.Ver011)
      {
        // For runtime 1.1 no assembly is built here. Each non-empty child is written as a resx
        // file, such as "Form1.de.resx" for "Form1.resources", and listed in project.txt after the
        // metadata lines. The command line for the external build tool is then traced.
        string projfile = Path.Combine(locDir, "project.txt");
        using (StreamWriter sw = File.CreateText(projfile))
        {
          sw.WriteLine("Project Name=" + asmName);
          sw.WriteLine("Language=" + langName);
          sw.WriteLine("Product=" + product);
          sw.WriteLine("Product Version=" + productVersion);
          sw.WriteLine("Company=" + company);
          sw.WriteLine("Copyright=" + copyright);
          sw.WriteLine("Trademark=" + trademark);
          // This branch reads node.resourcer on every child, so each child in Nodes must have
          // loaded its resources.
          foreach (ProjectNode node in Nodes)
            if (!node.resourcer.IsResourcesEmpty)
            {
              string nodeName = Path.GetFileNameWithoutExtension(node.resourceName) + "." + langName + ".resx";
              string resName = Path.Combine(locDir, nodeName);
              using (IResourceWriter rw = new LocResWriter0110.ResXResourceWriter(resName))
                try
                {
                  foreach (ResourceRow row in node.resourcer.ResManager)
                    rw.AddResource(row.Key, row.Translate);
                  sw.WriteLine(resName);
                  Trace.WriteLine(resName, Resources.CompiledProj);
                }
                catch
                {
                  Trace.WriteLine(resName, Resources.DllNotCreate);
                }
            }
        }
        Trace.WriteLine(String.Format("LocBuild011.exe \"{0}\"", projfile), Resources.RunCommandLine);
      }
      else if (asmVersion == AssemblyVersion.Ver020)
      {
        // вручную создать сборку
        AppDomain currentDomain = Thread.GetDomain();
        AssemblyName satelliteName = new AssemblyName();
        satelliteName.Name = asmName;
        satelliteName.CultureInfo = new System.Globalization.CultureInfo(langName);
        AssemblyBuilder ab = currentDomain.DefineDynamicAssembly(satelliteName, AssemblyBuilderAccess.RunAndSave, locDir);

        // The module and saved file become "App.resources.dll", while the assembly name stays
        // "App.resources".
        asmName += ".dll";
        ModuleBuilder mb = ab.DefineDynamicModule(asmName, asmName, false);
        if (mb != null)
          try
          {
            foreach (ProjectNode node in Nodes)
              if (!node.resourcer.IsResourcesEmpty)
              {
                // Each non-empty child becomes an embedded resource named after it with the
                // language inserted, such as "Form1.de.resources".
                string nodeName = Path.GetFileNameWithoutExtension(node.resourceName) + "." + langName + ".resources";
                IResourceWriter rw = mb.DefineResource(nodeName, "Description", ResourceAttributes.Public);
                foreach (ResourceRow row in node.resourcer.ResManager)
                  rw.AddResource(row.Key, row.Translate);
              }
            // Version info must be defined before Save. Any failure while writing or saving is
            // logged as DllNotCreate rather than thrown.
            ab.DefineVersionInfoResource(product, productVersion, company, copyright, trademark);
            ab.Save(asmName);
            Trace.WriteLine(Path.Combine(locDir, asmName), Resources.CompiledProj);
          }
          catch
          {
            Trace.WriteLine(Path.Combine(locDir, asmName), Resources.DllNotCreate);
          }
      }
    }
    else if (resourcer != null)
    {
      // A standalone resource keeps its file name but is written into locDir. The writer matches
      // the source format, binary .resources or .resx.
      fileName = Path.Combine(locDir, resourceName);
      IResourceWriter rw;
      if (resourceType == ResourceFileType.Resources)
        rw = new ResourceWriter(fileName);
      else
        rw = new ResXResourceWriter(fileName);
      using (rw)
        try
        {
          foreach (ResourceRow row in resourcer.ResManager)
            rw.AddResource(row.Key, row.Translate);
          Trace.WriteLine(fileName, Resources.CompiledProj);
        }
        catch
        {
          Trace.WriteLine(fileName, Resources.ResourceNotCreate);
        }
    }
  }

  /// <summary>
  /// Only passes the call up to the root. On the root this method does nothing.
  /// </summary>
  public void RebuildProject()
  {
    if (Parent != null && Parent is ProjectNode)
    {
      RootNode.RebuildProject();
      return;
    }
  }

  /// <summary>
  /// Children are closed and removed first. Then the root's subscribers are notified, its work
  /// dictionary is cleared and it leaves the tree.
  /// </summary>
  public void Close()
  {
    // только root узел
    if (Parent != null && Parent is ProjectNode)
    {
      RootNode.Close();
      return;
    }
    CloseRecursive(this);
    if (CloseNode != null) CloseNode(this);
    projectOptions.WorkDictInstance = null;
    Remove();
  }

  private void CloseRecursive(ProjectNode mainNode)
  {
    // Counts down because node.Remove shrinks the collection being walked. Grandchildren are
    // closed before their parent.
    for (int index = mainNode.Nodes.Count - 1; index >= 0; index--)
    {
      ProjectNode node = (ProjectNode)mainNode.Nodes[index];
      CloseRecursive(node);
      if (CloseNode != null)
        CloseNode(node);
      if (node.resourcer.Options != null)
        node.resourcer.Options.WorkDictInstance = null;
      node.Remove();
    }
  }

  /// <summary>
  /// Children are translated deepest first. The root translates its own resources only when it has
  /// a resourcer, which is the case for standalone files.
  /// </summary>
  internal void TranslateAll()
  {
    // только root узел
    if (Parent != null && Parent is ProjectNode)
    {
      RootNode.TranslateAll();
      return;
    }
    TranslateRecursive(this);
    if (resourcer != null) resourcer.TranslateAll();
  }

  private void TranslateRecursive(ProjectNode mainNode)
  {
    for (int index = mainNode.Nodes.Count - 1; index >= 0; index--)
    {
      ProjectNode node = (ProjectNode)mainNode.Nodes[index];
      TranslateRecursive(node);
      node.resourcer.TranslateAll();
    }
  }
  #endregion public methods
  #region properties
  /// <summary>
  /// True only for nodes from the private constructor, meaning resources embedded in an assembly.
  /// </summary>
  public bool IsFile
  {
    get { return projectName.Length == 0; }
  }
  public ResourceFileType ResourceType
  {
    get
    {
      return resourceType;
    }
  }
  public string LangName
  {
    get
    {
      return langName;
    }
    set
    {
      langName = value;
    }
  }
  public LocResourcer Resourcer
  {
    get
    {
      return resourcer;
    }
  }
  public OptionSets ProjectOptions
  {
    get { return projectOptions; }
  }
  /// <summary>
  /// Read from the root so that child nodes report the assembly's runtime version too.
  /// </summary>
  public bool IsVersion011
  {
    get { return RootNode.asmVersion == AssemblyVersion.Ver011; }
  }
  public bool IsVersion020
  {
    get { return RootNode.asmVersion == AssemblyVersion.Ver020; }
  }
  #endregion properties
}
#endregion ProjectNode
#region LocTypes
// открыть и загрузить сборки
internal class LocTypes
{
  #region Events
  /// <summary>
  /// Raised whenever any loaded editor raises its own GetProperties.
  /// </summary>
  public event Editors.EventGetProperties GetProperties;
  #endregion Events
  #region private filelds
  private List<Editors.IPropertyEditor> editList;
  #endregion private filelds
  #region constructors
  /// <summary>
  /// Scans every DLL beside the executable and creates one instance of each non-interface,
  /// non-abstract type implementing IPropertyEditor.
  /// </summary>
  public LocTypes()
  {
    editList = new List<Editors.IPropertyEditor>();
    Assembly asm;
    Type baseType = typeof(Editors.IPropertyEditor);
    // Only the executable's own directory is searched, not subdirectories.
    string[] asmNames = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*.dll");
    foreach (string fileName in asmNames)
    {
      Type[] types;
      // A native DLL, or one whose types cannot be loaded, holds no editor and is passed over.
      try
      {
        asm = Assembly.LoadFile(fileName);
        types = asm.GetTypes();
      }
      catch (BadImageFormatException)
      {
        continue;
      }
      catch (ReflectionTypeLoadException)
      {
        continue;
      }
          foreach (Type type in types)
          {
            if (type.IsInterface || type.IsAbstract || !baseType.IsAssignableFrom(type))
              continue;
            // An editor is created through its public parameterless constructor, and its
            // GetProperties event is forwarded through OnGetProperties.
            Editors.IPropertyEditor editor = (Editors.IPropertyEditor)asm.CreateInstance(type.FullName);
            editor.GetProperties += new Localize.Net.Editors.EventGetProperties(OnGetProperties);
            editList.Add(editor);
          }
    }
  }
  #endregion constructors
  #region static methods
  #region properties
  /// <summary>
  /// The instance is created on first access, which loads and instantiates every editor. Clear
  /// empties that shared list.
  /// </summary>
  public static LocTypes LocEditors
  {
    get
    {
      if (locEditors == null)
      {
        locEditors = new LocTypes();
      }
      return locEditors;
    }
  }
  #endregion properties

  #endregion static methods
  #region public methods
  public void Clear()
  {
    editList.Clear();
  }
  /// <summary>
  /// A negative index, such as the -1 from GetEditIndex, returns dataValue unchanged.
  /// </summary>
  public object EditValue(int index, string valueName, object dataValue)
  {
    if (index >= 0)
      return editList[index].EditValue(valueName, dataValue);
    return dataValue;
  }
  #endregion public methods
  /// <summary>
  /// Returns the index of the first editor in load order whose KnownType accepts the type, or -1 if
  /// none does.
  /// </summary>
  public int GetEditIndex(Type objectType)
  {
    int index = 0;
    while (index < editList.Count)
      if (editList[index].KnownType(objectType))
        return index;
      else
        index++;
    return -1;
  }
  private void OnGetProperties(string propertyName, PropertyInfo propInfo, object obj)
  {
    if (GetProperties != null)
      GetProperties(propertyName, propInfo, obj);
  }
  private static  LocTypes locEditors = null;
}
#endregion LocTypes
}
