/*
 * Lazily builds one MessageManagement for the Tip message set and one for the Oam set, then hands
 * back that same instance on every later read of the matching property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Oam;

namespace OltCommunicationLib
{	
  /// <summary>
  /// Singleton instances of all messageManagement sets.
  /// </summary>
  public static class GlobalMessageManagement
  {
    public static MessageManagement Tip
    {
      get
      {
        // The first read creates the instance; later reads skip this branch.
        if (tip == null)
          tip = new MessageManagement(new Ixnedex.Host.Messages.Tip.MessageSet());

        return tip;
      }
    }

    public static MessageManagement Oam
    {
      get
      {
        if (oam == null)
          oam = new MessageManagement(new Ixnedex.Host.Messages.Oam.MessageSet());

        return oam;
      }
    }

    /// <summary>
    /// Stays null until Tip is first read.
    /// </summary>
    private static MessageManagement tip = null;
    /// <summary>
    /// Stays null until Oam is first read.
    /// </summary>
    private static MessageManagement oam = null;
  }
}
