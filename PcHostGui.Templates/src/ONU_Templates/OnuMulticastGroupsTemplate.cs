/*
 * Keeps the list of IP multicast groups on an ONU and syncs it with the device. RevertSingleInner
 * reads the groups, converts each message structure into a MulticastGroup and drops those without
 * a destination address. ApplySingleInner hands the copy saved at the last revert and the edited
 * list to TemplateHelpers.ApplyChangedList, along with AddGroups and DeleteGroups as senders.
 * Because apply needs that baseline, it forces a revert first if none has happened yet. Groups are
 * looked up by domain and destination address.
 */
namespace PcHostGui.Templates.ONU_Templates
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Ixnedex.Host.Messages.Tip;
  using Ixnedex.Host.Messages.Tip.Structures;
  using Ixnedex.Utils.Internal;
  using Utilities.ExtensibleObject;
  [OnuSettings("Multicast Groups", OltProductIDs.All, (OnuProductIDs)0x2C2B4)]
  public class OnuMulticastGroupsTemplate : OnuSettingsTemplate
  {
    #region Constructors (1)

    public OnuMulticastGroupsTemplate()
    {
      Groups = new List<MulticastGroup>();
    }

    #endregion Constructors
    #region Methods (4)

    // Public Methods (1) 

    public List<MulticastGroup> GetGroups(byte domainID)
    {
      // Returns a new list, which is empty when no group has this domain.
      return Groups.FindAll(g => g.DomainID == domainID);
    }

    public int GetGroupIndex(byte domainID, IComparable destAddress)
    {
      // Yields -1 when no group has both this domain and an equal destination address.
      return Groups.FindIndex(g => g.DomainID == domainID && g.Label.GetDestinationAddress().Equals(destAddress));
    }

    public MulticastGroup GetGroup(byte domainID, IComparable destAddress)
    {
      int index = GetGroupIndex(domainID, destAddress);
      // Absent groups give null instead of an index error.
      if (index < 0)
        return null;
      return Groups[index];
    }

    protected override bool ApplySingleInner()
    {
      // Without a prior revert there is no baseline to compare against. In that case the device
      // state is read first, and if that read fails nothing is sent.
      if (!HasRevertedAtLeastOnce && !RevertSingleLastCopy())
        return false;

      OnuMulticastGroupsTemplate originalConfig = (OnuMulticastGroupsTemplate)OnLastRevert;
      // The last-reverted copy serves as the original state for the change list.
      return TemplateHelpers.ApplyChangedList<MulticastGroup>(originalConfig.Groups, Groups, AddGroups, DeleteGroups);
    }

    protected override bool RevertSingleInner()
    {
      GetOnuIPMulticastGroupsRequest request = new GetOnuIPMulticastGroupsRequest(Onu.Mac);
      GetOnuIPMulticastGroupsRequest.SendResult result = request.TrySend(Comm.Comm);
      if (!result.IsSuccess)
        return false;

      // Clearing first makes the list match the device rather than merging with old edits.
      Groups.Clear();
      Groups.AddRange(result.Response.Groups.ConvertAll<MulticastGroup>(msgGroup => MulticastGroup.FromMsgStructure(msgGroup)));
      // Groups whose label yields no destination address are dropped so later lookups never see
      // them.
      Groups.RemoveAll(g => g.IsInvalid);
      return true;
    }

    private bool AddGroups(List<MulticastGroup> groups)
    {
      AddOnuIPMulticastGroupsRequest request = new AddOnuIPMulticastGroupsRequest();
      request.Onu = Onu.Mac;
      // All groups go in a single request, and only its overall success is reported.
      request.Groups.AddRange(groups.ConvertAll<OnuMulticastGroupConfig>(g => g.ToMsgStructure()));
      return request.TrySend(Comm.Comm).IsSuccess;
    }

    private bool DeleteGroups(List<MulticastGroup> groups)
    {
      DeleteOnuIPMulticastGroupsRequest request = new DeleteOnuIPMulticastGroupsRequest();
      request.Onu = Onu.Mac;
      request.Groups.AddRange(groups.ConvertAll<OnuMulticastGroupConfig>(g => g.ToMsgStructure()));
      return request.TrySend(Comm.Comm).IsSuccess;
    }

    #endregion Methods
    /// <summary>
    /// Working list that apply compares with the copy saved at the last revert.
    /// </summary>
    public List<MulticastGroup> Groups { get; set; }

    public class MulticastGroup : ExtensibleObject, IComparable
    {
      #region Fields (4)

      public byte DomainID { get; set; }
      public uint PortBitmap { get; set; }
      public MulticastGroupJoinState JoinState { get; set; }
      public MulticastLabel Label { get; set; }

      #endregion Fields
      #region Constructors (1)

      public MulticastGroup()
      {
        DomainID = 0;
        PortBitmap = 0;
        JoinState = 0;
        Label = new MulticastLabel();
      }

      #endregion Constructors
      #region Properties (1)

      public bool IsInvalid
      {
        // A group counts as invalid when its label produces no destination address.
        get { return Label.GetDestinationAddress() == null; }
      }

      #endregion Properties
      #region Methods (3)

      // Public Methods (2) 

      public int CompareTo(object obj)
      {
        MulticastGroup other = obj as MulticastGroup;
        // A null or non-MulticastGroup argument makes this group compare as greater.
        if (other == null)
          return 1;
        // The comparisons are passed as delegates in order: domain ID first, then label.
        return TemplateCommon.ChainedCompare(
          new Utilities.ValueGetter<int>(() => DomainID.CompareTo(other.DomainID)),
          new Utilities.ValueGetter<int>(() => Label.CompareTo(other.Label)));
      }

      // Internal Methods (2) 

      internal OnuMulticastGroupConfig ToMsgStructure()
      {
        return new OnuMulticastGroupConfig
        {
          DomainID = this.DomainID,
          PortBmp = this.PortBitmap,
          JoinState = this.JoinState,
          GroupLabel = this.Label.ToMsgLabelOnu(),
        };
      }

      #endregion Methods
      /// <summary>
      /// Inverse of ToMsgStructure: copies domain, port bitmap and join state, and rebuilds the
      /// label from the message label.
      /// </summary>
      internal static MulticastGroup FromMsgStructure(OnuMulticastGroupConfig msgStruct)
      {
        return new MulticastGroup
        {
          DomainID = msgStruct.DomainID,
          PortBitmap = msgStruct.PortBmp,
          JoinState = msgStruct.JoinState,
          Label = MulticastLabel.FromMsgLabel(msgStruct.GroupLabel),
        };
      }
    }
  }
}
