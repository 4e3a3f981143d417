/*
 * Exposes an integrated loopback test as an ONU setting; DoTest hands its arguments to the owning
 * ONU's OLT functions and returns the results without storing anything.
 */
namespace PcHostGui.Templates.ONU_Templates
{
  using OltCommunicationLib;
  using Ixnedex.Host.Messages.Tip;
  using Ixnedex.Host.Messages.Tip.Structures;
  using Ixnedex.Utils.Internal;
  using Utilities.ExtensibleObject;
  [OnuSettings("Loopback", OltProductIDs.All, OnuProductIDs.All)]
  public class OnuLoopbackTemplate : OnuSettingsTemplate
  {
    public OnuLoopbackTemplate()
    {
    }
    public IntegratedLoopbackResults DoTest(PcHostGui.Templates.TaggedLabel entity, LoopbackPlaces place, ushort numFrames, ushort frameSize, LoopbackPayloadType payload, ushort vid, LoopbackFlags options)
    {
      // The cast keeps the payload's numeric value, so it relies on both enums using matching
      // numbers.
      return this.Onu.Olt.Functions.DoIntegratedLoopback(entity, place, numFrames, frameSize, (PcHostGui.Templates.LoopbackPayloadType)payload, vid, options);
    }
  }
}
