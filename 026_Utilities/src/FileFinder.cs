using System.Reflection;
using System.IO;

namespace Utilities
{
  public static class FileFinder
  {
    public static FileInfo ExecutablePath
    {
      get
      {
        // File of the executing assembly, taken from its CodeBase URI with the scheme prefix
        // removed.
        return new FileInfo(Assembly.GetExecutingAssembly().CodeBase.Replace(@"file:///", ""));
      }
    }
  }
}
