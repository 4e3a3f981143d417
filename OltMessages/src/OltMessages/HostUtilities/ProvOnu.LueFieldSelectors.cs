using Utilities;

namespace OltMessages.HostUtilities
{
  public partial class ProvOnu
  {
    /// <summary>
    /// Reads the LUE field selectors of an ONU port into a working copy.
    /// </summary>
    public static UtilityOnuLueFieldSelectors GetOnuLueFieldSelectors(PortLabel onuPort)
    {
      HostIfOnuLueFieldSelectors msg = new HostIfOnuLueFieldSelectors();
      msg.onuPort = onuPort;
      msg.SetToGetMessage();
      SendMsg(msg);

      UtilityOnuLueFieldSelectors result = new UtilityOnuLueFieldSelectors();
      result.OnuPort = msg.onuPort;
      result.Selectors = msg.selectors;
      return result;
    }

    /// <summary>
    /// Writes the whole selector table of an ONU port.
    /// </summary>
    public static void SetOnuLueFieldSelectors(PortLabel onuPort, OnuLueFieldSelect[] selectors)
    {
      HostIfOnuLueFieldSelectors msg = new HostIfOnuLueFieldSelectors();
      msg.onuPort = onuPort;
      msg.selectorCount = (byte)selectors.Length;
      msg.selectors = selectors;
      msg.SetToSetMessage();
      SendMsg(msg);
    }
  }
}
