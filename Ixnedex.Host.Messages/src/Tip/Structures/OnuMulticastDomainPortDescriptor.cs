/*
 * Describes the OnuMulticastDomainPort structure to the message framework with a name, a display
 * label, a description and the Igmp category. It adds a list of field descriptors, each of which
 * reads and writes one property on a given instance. Generic code can enumerate GetFields and call
 * GetValue and SetValue on each entry to inspect or edit a port without naming the concrete type.
 * Each field descriptor passes its base the property name, a display label and the text of that
 * property's own documentation.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class OnuMulticastDomainPortDescriptor : StructureDescriptor<OnuMulticastDomainPort>
    {
        /// <summary>
        /// The last base argument is null here, as it is in PassThroughStatsVlanDescriptor.
        /// </summary>
        public OnuMulticastDomainPortDescriptor()
            : base("OnuMulticastDomainPort", "ONU Multicast Domain Port", "Per-port configuration for an ONU multicast domain", Categories.Igmp, null)
        {
        }

        #region FieldDescriptor retriever

        /// <summary>
        /// The fields are listed in the same order Pack and Unpack use. Each call builds a new
        /// array of new descriptor instances; nothing is cached.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
		    {
		        new OnuMulticastDomainPort_PortNumFieldDescriptor(),
		        new OnuMulticastDomainPort_MaxGroupsFieldDescriptor(),
		        new OnuMulticastDomainPort_FrameRateFieldDescriptor(),
		        new OnuMulticastDomainPort_ReservedFieldDescriptor(),
		        new OnuMulticastDomainPort_EponVidFieldDescriptor(),
		        new OnuMulticastDomainPort_UniVidFieldDescriptor(),
		        new OnuMulticastDomainPort_UpLinkIndexFieldDescriptor(),
		        new OnuMulticastDomainPort_DownQueueFieldDescriptor(),
		        new OnuMulticastDomainPort_UpQueueFieldDescriptor()
		    };
        }

    	#endregion FieldDescriptor retriever

    }

	/// <summary>
	/// This is typed over byte and OnuMulticastDomainPort. Its first base argument is the property
	/// name, which is the same string the PortNum setter reports in PropertyChanged.
	/// </summary>
	class OnuMulticastDomainPort_PortNumFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_PortNumFieldDescriptor() : base("PortNum", "Port Num", "User port number")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.PortNum;
		}

		/// <summary>
		/// This writes through the PortNum setter, so setting the current value again raises no
		/// PropertyChanged.
		/// </summary>
		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.PortNum = value;
		}
	}

	class OnuMulticastDomainPort_MaxGroupsFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_MaxGroupsFieldDescriptor() : base("MaxGroups", "Max Groups", "Maximum number of multicast groups on this port")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.MaxGroups;
		}

		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.MaxGroups = value;
		}
	}

	class OnuMulticastDomainPort_FrameRateFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_FrameRateFieldDescriptor() : base("FrameRate", "Frame Rate", "Upstream IPMC control frame rate limit (0 for none)")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.FrameRate;
		}

		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.FrameRate = value;
		}
	}

	class OnuMulticastDomainPort_ReservedFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_ReservedFieldDescriptor() : base("Reserved", "Reserved", "Reserved -- set to 0")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.Reserved = value;
		}
	}

	/// <summary>
	/// The type argument is ushort, matching the two-byte EponVid field, unlike the byte-typed
	/// descriptors around it.
	/// </summary>
	class OnuMulticastDomainPort_EponVidFieldDescriptor : FieldDescriptor<ushort, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_EponVidFieldDescriptor() : base("EponVid", "EPON Vid", "Upstream EPON VID (0 = no tag)")
		{
		}

		public override ushort GetValue(OnuMulticastDomainPort parent)
		{
			return parent.EponVid;
		}

		/// <summary>
		/// Any ushort is accepted because the property setter does no range check; per the
		/// description, 0 means no tag.
		/// </summary>
		public override void SetValue(OnuMulticastDomainPort parent, ushort value)
		{
			parent.EponVid = value;
		}
	}

	class OnuMulticastDomainPort_UniVidFieldDescriptor : FieldDescriptor<ushort, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_UniVidFieldDescriptor() : base("UniVid", "Uni Vid", "Upstream UNI VID (0 = no tag)")
		{
		}

		public override ushort GetValue(OnuMulticastDomainPort parent)
		{
			return parent.UniVid;
		}

		public override void SetValue(OnuMulticastDomainPort parent, ushort value)
		{
			parent.UniVid = value;
		}
	}

	class OnuMulticastDomainPort_UpLinkIndexFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_UpLinkIndexFieldDescriptor() : base("UpLinkIndex", "Up Link Index", "Upstream link for IGMP/MLD")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.UpLinkIndex;
		}

		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.UpLinkIndex = value;
		}
	}

	class OnuMulticastDomainPort_DownQueueFieldDescriptor : FieldDescriptor<byte, OnuMulticastDomainPort>
	{
		public OnuMulticastDomainPort_DownQueueFieldDescriptor() : base("DownQueue", "Down Queue", "Relative queue for downstream classification")
		{
		}

		public override byte GetValue(OnuMulticastDomainPort parent)
		{
			return parent.DownQueue;
		}

		/// <summary>
		/// Like every setter descriptor here, this only forwards to the property, so the
		/// unchanged-value check and change notification come from OnuMulticastDomainPort itself.
		/// </summary>
		public override void SetValue(OnuMulticastDomainPort parent, byte value)
		{
			parent.DownQueue = value;
		}
	}
}
