/*
 * Holds an egress shaping setup for an ONU port or link and moves it to and from the device.
 * ApplySingleInner packs the traffic types, rate units and Shaper list into a
 * SetOnuPortEgressShapingRequest. RevertSingleInner sends a Get request and rebuilds those same
 * properties from the response. Both requests target the parent's tagged label, so the parent must
 * implement IHasTaggedLabel and be a DeviceTemplate whose FirstClassDevice gives the OLT context.
 * PortNum and LinkMac report the parent's identity, depending on whether it is a port template or
 * a link template.
 */
using Ixnedex.Utils.Internal;
namespace PcHostGui.Templates.Common_Templates
{
  using System.Collections.Generic;
  using System.Linq;
  using PcHostGui.Templates.ONU_Templates;
  using Ixnedex.Host.Messages.Tip;
  using Ixnedex.Host.Messages.Tip.Structures;
  using Utilities;
  using Utilities.ExtensibleObject;

  [OnuLinkSettings("Egress Shaping", 0, (OnuProductIDs)0x50548)]
  [OnuPortSettings("Egress Shaping", OltProductIDs.All, (OnuProductIDs)0x50548, DevicePortTypes.AllUser)]
  public class PortEgressShapingTemplate : DeviceTemplate
  {
    #region Fields (4)

    public TrafficToControlTypes TypesToControl { get; set; }
    public PortShapingRateUnits RateUnits { get; set; }
    public List<Shaper> Shapers { get; set; }

    #endregion Fields

    #region Constructors (1)

    public PortEgressShapingTemplate()
    {
      // Zero is cast straight to the enum, so no named member is chosen here.
      TypesToControl = 0;
      RateUnits = PortShapingRateUnits.Kbps;
      Shapers = new List<Shaper>();
    }

    #endregion Constructors

    #region Properties (3)

    // Properties (3) //

    public int PortNum
    {
      get
      {
        // Returns -1 whenever the parent is not an OnuPortTemplate, for example when this template
        // sits under a link.
        if (Parent is OnuPortTemplate)
          return ((OnuPortTemplate)Parent).PortNum;
        else
          return -1;
      }
    }

    public MacAddress LinkMac
    {
      get
      {
        // Returns null whenever the parent is not a LinkTemplate, for example under a port.
        if (Parent is Templates.Link_Templates.LinkTemplate)
          return ((Templates.Link_Templates.LinkTemplate)Parent).Mac;
        else
          return null;
      }
    }

    public override FirstClassDeviceTemplate FirstClassDevice
    {
      get
      {
        // Delegates to the parent, so this throws if Parent is null or not a DeviceTemplate.
        return ((DeviceTemplate)Parent).FirstClassDevice;
      }
    }

    #endregion Properties

    #region Methods (2)

    protected override bool ApplySingleInner()
    {
      SetOnuPortEgressShapingRequest request = new SetOnuPortEgressShapingRequest();
      request.Target = ((IHasTaggedLabel)Parent).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
      // Going through byte keeps only the low 8 bits of TypesToControl before the value becomes
      // OnuTrafficType.
      request.Param.TrafficTypes = (OnuTrafficType)(byte)TypesToControl;
      request.Param.RateUnits = (Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits)RateUnits;
      // Each Shaper becomes one OnuEgressShaper, in list order.
      foreach (Shaper shaper in Shapers)
      {
        OnuEgressShaper msgShaper = new OnuEgressShaper();
        msgShaper.QueueBmp = shaper.QueueBitmap;
        msgShaper.MaxRate = shaper.MaxRate;
        msgShaper.SchedAlgorithm = (Ixnedex.Host.Messages.Tip.Structures.OnuSchedAlgorithm)shaper.SchedulingAlgorithm;
        msgShaper.Weights.AddRange(shaper.Weights);
        request.Param.Shapers.Add(msgShaper);
      }
      // Only the IsSuccess flag of the send is reported to the caller.
      return request.TrySend(Comm.Comm).IsSuccess;
    }

    protected override bool RevertSingleInner()
    {
      GetOnuPortEgressShapingRequest request = new GetOnuPortEgressShapingRequest();
      request.Target = ((IHasTaggedLabel)Parent).Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
      GetOnuPortEgressShapingRequest.SendResult result = request.TrySend(Comm.Comm);
      // On failure the current properties are left exactly as they were.
      if (!result.IsSuccess)
        return false;

      TypesToControl = (TrafficToControlTypes)result.Response.Param.TrafficTypes;
      RateUnits = (PcHostGui.Templates.Common_Templates.PortShapingRateUnits)result.Response.Param.RateUnits;
      // The list is cleared first so it mirrors the device's response rather than adding to old
      // entries.
      Shapers.Clear();
      foreach (OnuEgressShaper msgShaper in result.Response.Param.Shapers)
      {
        Shaper shaper = new Shaper();
        shaper.QueueBitmap = msgShaper.QueueBmp;
        shaper.MaxRate = msgShaper.MaxRate;
        shaper.SchedulingAlgorithm = (PcHostGui.Templates.Common_Templates.SchedulingAlgorithms)msgShaper.SchedAlgorithm;
        // A new list is built, so later edits to Weights do not touch the response object.
        shaper.Weights = new List<byte>(msgShaper.Weights);
        Shapers.Add(shaper);
      }
      return true;
    }

    #endregion Methods

    #region Classes (1)

    /// <summary>
    /// One entry of the shaper list, copied field by field to and from OnuEgressShaper.
    /// </summary>
    public class Shaper : ExtensibleObject
    {
      #region Fields (5)

      public byte QueueBitmap { get; set; }
      public uint MaxRate { get; set; }
      public ushort BurstSize { get; set; }
      public SchedulingAlgorithms SchedulingAlgorithm { get; set; }
      public List<byte> Weights { get; set; }

      #endregion Fields

      #region Constructors (1)

      public Shaper()
      {
        this.QueueBitmap = 0;
        this.MaxRate = 0;
        this.BurstSize = 0;
        this.SchedulingAlgorithm = SchedulingAlgorithms.StrictPriority;
        this.Weights = new List<byte>();
      }

      #endregion Constructors
    }

    #endregion Classes
  }
}
