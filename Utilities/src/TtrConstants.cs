/*
 * Holds a shared prefix string for CLI test entries.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Utilities
{
  public class TtrConstants
  {
    public static readonly string CliTestEntryPrefix = "#ENTERING TEST CODE: ";
  }
}
