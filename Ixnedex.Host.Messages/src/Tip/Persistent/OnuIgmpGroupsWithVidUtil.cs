/*
 * Holds an ONU address and its IGMP group list and runs add, delete and get operations for them
 * against a stored OltCommunication. Each Try method builds the matching request from the current
 * properties, sends it, and on success copies the response values back into this object. Each
 * plain method does the same, then throws on failure. The connection may be null after the
 * parameterless constructor, so ReInitializeOltConnection has to supply one before any send. The
 * object can also pack itself as the ONU, a one-byte group count and the groups.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class OnuIgmpGroupsWithVidUtil : PackableNotifyBase, IEquatable<OnuIgmpGroupsWithVidUtil>, ICloneable
	{
	    OltCommunication olt;
	    private	MacAddress	onu;
	    private	BoundedList<OnuIgmpGroup>	groups;

	    public OnuIgmpGroupsWithVidUtil(OltCommunication olt)
	    {
	        ReInitializeOltConnection(olt);
	        onu = new MacAddress();
	        groups = new BoundedList<OnuIgmpGroup>();
	    }

	    /// <summary>
	    /// Leaves the connection null; a connection has to be set with ReInitializeOltConnection
	    /// before any Add, Delete or Get.
	    /// </summary>
	    public OnuIgmpGroupsWithVidUtil()
	        : this((OltCommunication)null)
	    {
	    }

	    public MacAddress Onu
	    {
	        get { return onu; }
	        set
	        {
	            if (value == Onu)
	                return;
	            if (value == null)
	                throw new ArgumentNullException();
	            onu = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
	        }
	    }

	    /// <summary>
	    /// The cast keeps only the low 8 bits, so for example 256 groups would report 0.
	    /// </summary>
	    public byte GroupsCount
	    {
	        get { return (byte)Groups.Count; }
	    }

	    public BoundedList<OnuIgmpGroup> Groups
	    {
	        get { return groups; }
	        set
	        {
	            if (value == Groups)
	                return;
	            if (value == null)
	                throw new ArgumentNullException();
	            if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
	                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
	            groups = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
	        }
	    }

	    public void ReInitializeOltConnection(OltCommunication olt)
	    {
	        this.olt = olt;
	    }

	    public void Add()
	    {
	        TryAdd().ThrowErrorExceptions();
	    }

	    /// <summary>
	    /// The packet shares this object's Groups list instead of copying it. On success, Onu is
	    /// set to the response's ONU, which SendResult has already checked against the request.
	    /// </summary>
	    public AddOnuIgmpGroupsWithVidRequest.SendResult TryAdd()
	    {
	        var pkt = new AddOnuIgmpGroupsWithVidRequest();
	        pkt.Onu = Onu;
	        pkt.Groups = Groups;
	        var sendResult = pkt.TrySend(olt);
	        if (sendResult.IsSuccess)
	        {
	            Onu = sendResult.Response.Onu;
	        }
	        return sendResult;
	    }

	    public void Delete()
	    {
	        TryDelete().ThrowErrorExceptions();
	    }

	    /// <summary>
	    /// Mirrors TryAdd, using the delete request with the same ONU and groups.
	    /// </summary>
	    public DeleteOnuIgmpGroupWithVidRequest.SendResult TryDelete()
	    {
	        var pkt = new DeleteOnuIgmpGroupWithVidRequest();
	        pkt.Onu = Onu;
	        pkt.Groups = Groups;
	        var sendResult = pkt.TrySend(olt);
	        if (sendResult.IsSuccess)
	        {
	            Onu = sendResult.Response.Onu;
	        }
	        return sendResult;
	    }

	    public void Get()
	    {
	        TryGet().ThrowErrorExceptions();
	    }

	    /// <summary>
	    /// Sends only the ONU. On success, Groups is replaced by the response's list through the
	    /// setter, which throws if that list's entry bounds differ from the current ones.
	    /// </summary>
	    public GetOnuIgmpGroupWithVidRequest.SendResult TryGet()
	    {
	        var pkt = new GetOnuIgmpGroupWithVidRequest();
	        pkt.Onu = Onu;
	        var sendResult = pkt.TrySend(olt);
	        if (sendResult.IsSuccess)
	        {
	            Onu = sendResult.Response.Onu;
	            Groups = sendResult.Response.Groups;
	        }
	        return sendResult;
	    }

	    public OnuIgmpGroupsWithVidUtil Clone()
	    {
	        var obj = new OnuIgmpGroupsWithVidUtil(olt);
	        obj.Onu = Onu.Clone();
	        obj.Groups = Groups.Clone();
	        return obj;
	    }

	    object ICloneable.Clone()
	    {
	        return Clone();
	    }

	    /// <summary>
	    /// Compares only the ONU and the group entries; the stored connection is ignored.
	    /// </summary>
	    public bool Equals(OnuIgmpGroupsWithVidUtil other)
	    {
	        if (other == null)
	            return false;
	        return Onu.Equals(other.Onu) && Groups.EntriesEqual(other.Groups);
	    }

	    /// <summary>
	    /// Layout: the ONU, one count byte, then each group in list order.
	    /// </summary>
	    public override void Pack(BinaryWriter writer)
	    {
	        Onu.Pack(writer);
	        writer.Write(GroupsCount);
	        for (int i = 0; i < Groups.Count; i++)
	            Groups[i].Pack(writer);
	    }

	    public override void Unpack(BinaryReader reader)
	    {
	        try
	        {
	            Onu.Unpack(reader);
	        }
	        catch (Exception)
	        {
	            throw new MessageUnpackException("Onu");
	        }

	        // The count byte decides how many groups follow; for example, a count of 3 unpacks
	        // exactly three OnuIgmpGroup entries.
	        var elementCount_Groups = 0;
	        try
	        {
	            elementCount_Groups = reader.ReadByte();
	        }
	        catch (Exception)
	        {
	            throw new MessageUnpackException("GroupsCount");
	        }

	        try
	        {
	            Groups.Clear();
	            while (Groups.Count < elementCount_Groups)
	            {
	                var element = new OnuIgmpGroup();
	                element.Unpack(reader);
	                Groups.Add(element);
	            }
	        }
	        catch (MessageUnpackException e)
	        {
	            throw new MessageUnpackException("Groups", e.FailurePath);
	        }
	    }
	}
}
