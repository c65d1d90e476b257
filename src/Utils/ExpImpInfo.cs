using Localize.Net.Dictionary;

namespace Localize.Net.Utils
{
  /// <summary>
  /// Contains the information about the import/export module
  /// </summary>
  internal class ExpImpInfo
  {
    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="expimp">import/export module</param>
    public ExpImpInfo(IDictExportImport expimp)
    {
      // The module is kept for the life of this object; ExpImp hands back this same instance.
      this.expimp = expimp;
    }
    /// <summary>
    /// Gets the name of the import/export module
    /// </summary>
    public string ExpImpName { 
      get {
        // Throws if the module passed to the constructor was null, since that value is never
        // checked.
        return  expimp.ExiName;
      } 
    }
    /// <summary>
    /// Gets the import/export module
    /// </summary>
    public IDictExportImport ExpImp {
      get {
        return expimp;
      }
    }
    private IDictExportImport expimp;
  }
}
