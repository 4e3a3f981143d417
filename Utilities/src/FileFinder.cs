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
        // File of the executing assembly, taken from its CodeBase URI. LocalPath keeps the
        // leading '/' of a Unix path.
        return new FileInfo(new System.Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
      }
    }
  }
}
