/*
 * Carries an ONU's IGMP snooping settings as a binary message and describes that message to the
 * framework. The response class writes and reads its fields in one fixed order: the ONU address
 * (counted as 6 bytes by GetByteLength), two byte counters, a one-byte entry count followed by the
 * port entries, a 16-bit forwarding mode and a one-byte snoop mode. GetByteLength follows the same
 * order. Clone and ToSetRequest copy every field, cloning the address and the list, so a fetched
 * configuration can be sent back as a set request. The descriptor binds message ID 137 to the
 * request and response types, offers converters to the set messages (ID 138), and exposes nested
 * field descriptors that read and write fields after checking the parent's runtime type.
 */
using System;
namespace Ixnedex.Host.Messages.Tip
{
using Ixnedex.Host.Messages.Tip.Structures;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;
/// <summary>
/// Equality compares field values rather than references, so two separately unpacked responses with
/// the same content are equal.
/// </summary>
public sealed class GetOnuIgmpSnoopingParametersResponse : PackableBase, IMessageResponse, IEquatable<GetOnuIgmpSnoopingParametersResponse>
	{ 
		/// <summary>
		/// Every reference field starts non-null, so Pack, Equals and Clone can use them without
		/// null checks. The list is created with bounds (-1, 8), and the PortCfg setter later
		/// requires any replacement list to carry exactly these bounds.
		/// </summary>
		public GetOnuIgmpSnoopingParametersResponse()
			{
			this.onu = new MacAddress();
			this.robustnessCount = ((byte)0);
			this.lastMemberQueryCount = ((byte)0);
			this.portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1, 8);
			this.fwdMode = OnuIgmpFwdWays.None;
			this.snoopMode = OnuIgmpSnoopingOpt.None;
			}
		/// <summary>
		/// The setter rejects null because Pack, Unpack, Equals and Clone all call members on this
		/// object directly.
		/// </summary>
		private MacAddress onu;
		public MacAddress Onu
			{
			get { return this.onu; }
			set	
				{
				if(value == null) throw new ArgumentNullException();
				this.onu = value;
				}
			}
		private byte robustnessCount;
		public byte RobustnessCount
			{
			get { return this.robustnessCount; }
			set { this.robustnessCount = value; }
			}
		private byte lastMemberQueryCount;
		public byte LastMemberQueryCount
			{
			get { return this.lastMemberQueryCount; }
			set { this.lastMemberQueryCount = value; }
			}
		/// <summary>
		/// There is no setter, and the value is taken from the list on every read. The count
		/// written on the wire therefore always matches the number of entries written after it; for
		/// example, three entries give 3.
		/// </summary>
		public byte PortCfgCount
			{
			get { return ((byte)(this.PortCfg.Count)); }
			}
		/// <summary>
		/// Unpack fills this list in place, so callers holding a reference to it see the newly read
		/// entries.
		/// </summary>
		BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
		public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg
			{
			get { return this.portCfg; }
			set	
				{
				if(value == null) throw new ArgumentNullException();
				// The bounds are compared against the current list, which holds the (-1, 8) values
				// from the constructor. Clone and ToSetRequest assign a cloned list, so they pass
				// this check only if BoundedList.Clone keeps those bounds.
				if(value.MinimumEntries != this.portCfg.MinimumEntries || value.MaximumEntries != this.portCfg.MaximumEntries)
					{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
					}
				this.portCfg = value;
				}
			}
		OnuIgmpFwdWays fwdMode;
		public OnuIgmpFwdWays FwdMode
			{
			get { return this.fwdMode; }
			set { this.fwdMode = value; }
			}
		OnuIgmpSnoopingOpt snoopMode;
		public OnuIgmpSnoopingOpt SnoopMode
			{
			get { return this.snoopMode; }
			set { this.snoopMode = value; }
			}
		/// <summary>
		/// This must stay equal to the descriptor's MessageID below (137); if only one is changed,
		/// the two no longer describe the same message.
		/// </summary>
		UInt16 IMessagePart.MessageID
			{
			get{return 137;}
			}
		/// <summary>
		/// A null argument returns false. Otherwise fields are compared in wire order and the first
		/// mismatch ends the check. PortCfg is compared with EntriesEqual, so the list contents are
		/// compared rather than the list object.
		/// </summary>
		public bool Equals(GetOnuIgmpSnoopingParametersResponse other)
			{
			if(other == null) return false;
			if(!(this.Onu.Equals(other.Onu))) { return false; }
			if(!(this.RobustnessCount.Equals(other.RobustnessCount))) { return false; }
			if(!(this.LastMemberQueryCount.Equals(other.LastMemberQueryCount))) { return false; }
			if(!(this.PortCfg.EntriesEqual(other.PortCfg))) { return false; }
			if(!(this.FwdMode.Equals(other.FwdMode))) { return false; }
			if(!(this.SnoopMode.Equals(other.SnoopMode))) { return false; }
			return true;
			}
		/// <summary>
		/// The write order here is the wire format. Unpack reads in the same order and
		/// GetByteLength adds sizes in the same order, so reordering or resizing a field means
		/// changing all three methods together.
		/// </summary>
		public override void Pack(BinaryWriter writer)
			{
			this.Onu.Pack(writer);
			writer.Write(this.RobustnessCount);
			writer.Write(this.LastMemberQueryCount);
			// The count goes before the entries so that Unpack knows how many entries to read.
			writer.Write(this.PortCfgCount);
			for(int i = 0;i<(this.PortCfg.Count);i++)
				this.PortCfg[i].Pack(writer);
			// FwdMode is written as 16 bits and SnoopMode as 8 bits. Unpack reads back the same
			// widths, and any enum bits above those widths are lost by the casts.
			writer.Write((UInt16)(this.FwdMode));
			writer.Write((byte)(this.SnoopMode));
			}
		/// <summary>
		/// Overwrites this instance in place. The existing ONU address object is filled rather than
		/// replaced.
		/// </summary>
		public override void Unpack(BinaryReader reader)
			{
			this.Onu.Unpack(reader);
			this.RobustnessCount = reader.ReadByte();
			this.LastMemberQueryCount = reader.ReadByte();
			// The count is read before any entries. A count of 0 leaves the list empty, and the
			// stream moves straight on to FwdMode.
			byte portCfgCount = reader.ReadByte();
			// Clearing first stops entries from an earlier Unpack or from the caller from piling
			// up in front of the new ones.
			this.PortCfg.Clear();
			// Reads one entry per loop until the list reaches the count. For example, a count of 2
			// reads two entries, and each one consumes its own packed length from the reader.
			while(this.PortCfg.Count < portCfgCount)
				{
				OnuIgmpSnoopingPortCfg tmpPortCfg = new OnuIgmpSnoopingPortCfg();
				tmpPortCfg.Unpack(reader);
				this.PortCfg.Add(tmpPortCfg);
				}
			this.FwdMode = ((OnuIgmpFwdWays)(reader.ReadUInt16()));
			this.SnoopMode = ((OnuIgmpSnoopingOpt)(reader.ReadByte()));
			}
		/// <summary>
		/// Sums the fixed parts (6 + 1 + 1 + 1 + 2 + 1 = 12 bytes) and adds the length of each port
		/// entry. For example, two entries of n bytes each give 12 + 2n, and an empty list gives
		/// 12.
		/// </summary>
		public int GetByteLength()
			{
			int length = 0;
			length += 6;//Onu
			length += sizeof(byte);//RobustnessCount
			length += sizeof(byte);//LastMemberQueryCount
			length += sizeof(byte);//PortCfgCount
			for(int i = 0;i<(this.PortCfg.Count);i++)
				length += this.PortCfg[i].GetByteLength();
			length += sizeof(UInt16);//FwdMode
			length += sizeof(byte);//SnoopMode
			return length;
			}
		/// <summary>
		/// Hides the base Clone with a typed version. The address and the list are cloned, so
		/// changes to the copy do not reach this instance. Assigning the cloned list goes through
		/// the PortCfg setter and its bounds check.
		/// </summary>
		public new GetOnuIgmpSnoopingParametersResponse Clone()
			{
			GetOnuIgmpSnoopingParametersResponse copy = new GetOnuIgmpSnoopingParametersResponse();
			copy.Onu = this.Onu.Clone();
			copy.RobustnessCount = this.RobustnessCount;
			copy.LastMemberQueryCount = this.LastMemberQueryCount;
			copy.PortCfg = this.PortCfg.Clone();
			copy.FwdMode = this.FwdMode;
			copy.SnoopMode = this.SnoopMode;
			return copy;
			}
		#region ICloneable Methods
		/// <summary>
		/// Routes the untyped ICloneable call to the typed Clone, so both return the same kind of
		/// copy.
		/// </summary>
		object ICloneable.Clone() { return this.Clone(); }
		#endregion
		/// <summary>
		/// Copies each stored field into a set request, so a configuration read from an ONU can be
		/// written back. PortCfgCount is not copied because it is computed from the list.
		/// </summary>
		public SetOnuIgmpSnoopingParametersRequest ToSetRequest()
			{
			SetOnuIgmpSnoopingParametersRequest target = new SetOnuIgmpSnoopingParametersRequest();
			target.Onu = this.Onu.Clone();
			target.RobustnessCount = this.RobustnessCount;
			target.LastMemberQueryCount = this.LastMemberQueryCount;
			target.PortCfg = this.PortCfg.Clone();
			target.FwdMode = this.FwdMode;
			target.SnoopMode = this.SnoopMode;
			return target;
			}
		}//end GetOnuIgmpSnoopingParametersResponse
	/// <summary>
	/// Metadata for message 137. It names the request and response types, lists their fields, and
	/// supplies the converters to the set messages.
	/// </summary>
	sealed class GetOnuIgmpSnoopingParametersDescriptor : MessageDescriptor
		{
		public override System.Type RequestType
			{
			get{return typeof(GetOnuIgmpSnoopingParametersRequest);}
			}
		public override System.Type ResponseType
			{
			get{return typeof(GetOnuIgmpSnoopingParametersResponse);}
			}
		public override System.UInt16 MessageID
			{
			get{return 137;}
			}
		public override string ShortName
			{
			get{return "GetOnuIgmpSnoopingParameters";}
			}
		public override string LongName
			{
			get{return "Get ONU IGMP Snooping Parameters";}
			}
		public override string Description
			{
			get{return "ONU IGMP Snooping configuration";}
			}
		public override ICategory Category
			{
			get{return Categories.Igmp;}
			}
		/// <summary>
		/// Turns a get request into a set response (message 138) through the static ToSetResponse
		/// below, which calls the request's own ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
			{
			get
				{
				return new IMessageConverter[]{new MessageConverter<GetOnuIgmpSnoopingParametersRequest,SetOnuIgmpSnoopingParametersResponse>("To Set ONU IGMP Snooping Parameters Response",138,new MessagePartConverter<GetOnuIgmpSnoopingParametersRequest,SetOnuIgmpSnoopingParametersResponse>(ToSetResponse))
};
				}
			}
		/// <summary>
		/// Turns a get response into a set request (message 138) through the static ToSetRequest
		/// below, which calls the response's ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
			{
			get
				{
				return new IMessageConverter[]{new MessageConverter<GetOnuIgmpSnoopingParametersResponse,SetOnuIgmpSnoopingParametersRequest>("To Set ONU IGMP Snooping Parameters Request",138,new MessagePartConverter<GetOnuIgmpSnoopingParametersResponse,SetOnuIgmpSnoopingParametersRequest>(ToSetRequest))
};
				}
			}
		/// <summary>
		/// The static forwarders give the instance methods the shape needed for
		/// MessagePartConverter delegates.
		/// </summary>
		static SetOnuIgmpSnoopingParametersResponse ToSetResponse(GetOnuIgmpSnoopingParametersRequest source)
			{
			return source.ToSetResponse();
			}
		static SetOnuIgmpSnoopingParametersRequest ToSetRequest(GetOnuIgmpSnoopingParametersResponse source)
			{
			return source.ToSetRequest();
			}
		/// <summary>
		/// Lists the fields in the same order that Pack writes them. PortCfgCount appears among
		/// them even though it is computed.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
			return new IFieldDescriptor[]{
new OnuIDFieldDescriptor(),
new RobustnessCountResponseFieldDescriptor(),
new LastMemberQueryCountResponseFieldDescriptor(),
new PortCfgCountResponseFieldDescriptor(),
new PortCfgResponseFieldDescriptor(),
new FwdModeResponseFieldDescriptor(),
new SnoopModeResponseFieldDescriptor()
};
			}
		/// <summary>
		/// Only the ONU address identifies the message. It is also the only field listed for the
		/// request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
			{
			return new IFieldDescriptor[]
				{
				new OnuIDFieldDescriptor(),
};
			}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
			{
			return new IFieldDescriptor[]
				{
				new OnuIDFieldDescriptor(),
};
			}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
			{
			return new IFieldDescriptor[]
				{
				new OnuIDFieldDescriptor(),
				new RobustnessCountResponseFieldDescriptor(),
				new LastMemberQueryCountResponseFieldDescriptor(),
				new PortCfgCountResponseFieldDescriptor(),
				new PortCfgResponseFieldDescriptor(),
				new FwdModeResponseFieldDescriptor(),
				new SnoopModeResponseFieldDescriptor(),
};
			}
		/// <summary>
		/// Shared by all four get/set request and response types. The type checks run in order and
		/// the first match wins. A null parent throws ArgumentNullException, and any other type
		/// throws ArgumentException.
		/// </summary>
		class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
			{
			public override string ShortName
				{
				get {return "Onu";}
				}
			public override string LongName
				{
				get {return "ONU";}
				}
			public override string Description
				{
				get {return "Target ONU";}
				}
			public override MacAddress GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersRequest)parent).Onu;}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).Onu;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).Onu;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersResponse)parent).Onu;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			/// <summary>
			/// Assigning through the Onu property applies each type's setter. For this response, a
			/// null value therefore throws ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersRequest)parent).Onu = value;return;}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).Onu = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).Onu = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersResponse)parent).Onu = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		/// <summary>
		/// Accepts only the get response and the set request as parents. Any other parent,
		/// including the get request, falls through to ArgumentException.
		/// </summary>
		class RobustnessCountResponseFieldDescriptor : FieldDescriptor<byte>
			{
			public override string ShortName
				{
				get {return "RobustnessCount";}
				}
			public override string LongName
				{
				get {return "Robustness Count";}
				}
			public override string Description
				{
				get {return "Robustness count";}
				}
			public override byte GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).RobustnessCount;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).RobustnessCount;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			public override void SetValue(object parent, byte value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).RobustnessCount = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).RobustnessCount = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		/// <summary>
		/// Like the robustness descriptor, this accepts only the get response and the set request
		/// as parents.
		/// </summary>
		class LastMemberQueryCountResponseFieldDescriptor : FieldDescriptor<byte>
			{
			public override string ShortName
				{
				get {return "LastMemberQueryCount";}
				}
			public override string LongName
				{
				get {return "Last Member Query Count";}
				}
			public override string Description
				{
				get {return "Last member query count";}
				}
			public override byte GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).LastMemberQueryCount;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).LastMemberQueryCount;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			public override void SetValue(object parent, byte value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).LastMemberQueryCount = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).LastMemberQueryCount = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		/// <summary>
		/// CanSetValue is false and no SetValue is overridden, because the count is always computed
		/// from PortCfg and cannot be assigned.
		/// </summary>
		class PortCfgCountResponseFieldDescriptor : FieldDescriptor<byte>
			{
			public override string ShortName
				{
				get {return "PortCfgCount";}
				}
			public override string LongName
				{
				get {return "Port Cfg Count";}
				}
			public override string Description
				{
				get {return "Number of elements in Port Cfg";}
				}
			public override bool CanSetValue
				{
				get{return false;}
				}
			public override byte GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).PortCfgCount;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).PortCfgCount;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		class PortCfgResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpSnoopingPortCfg>>
			{
			public override string ShortName
				{
				get {return "PortCfg";}
				}
			public override string LongName
				{
				get {return "Port Cfg";}
				}
			public override string Description
				{
				get {return "Per-port snooping configuration";}
				}
			/// <summary>
			/// The 8 matches the maximum given to the list in the constructor. The list info reuses
			/// a new instance of this descriptor for the list field.
			/// </summary>
			public override IListFieldInfo GetListInfo()
				{
				return new ListFieldInfo<OnuIgmpSnoopingPortCfg>(null,8,new PortCfgResponseFieldDescriptor(),null);
				}
			public override BoundedList<OnuIgmpSnoopingPortCfg> GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).PortCfg;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).PortCfg;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			/// <summary>
			/// The value goes through each type's PortCfg setter. On this response, a list whose
			/// bounds differ from (-1, 8) therefore throws ArgumentException.
			/// </summary>
			public override void SetValue(object parent, BoundedList<OnuIgmpSnoopingPortCfg> value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).PortCfg = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).PortCfg = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		/// <summary>
		/// Exposes the forwarding-mode enum, which Pack writes as a 16-bit value, for both the get
		/// response and the set request.
		/// </summary>
		class FwdModeResponseFieldDescriptor : FieldDescriptor<OnuIgmpFwdWays>
			{
			public override string ShortName
				{
				get {return "FwdMode";}
				}
			public override string LongName
				{
				get {return "Fwd Mode";}
				}
			public override string Description
				{
				get {return "IGMP group forwarding qualifier bitmap";}
				}
			public override OnuIgmpFwdWays GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).FwdMode;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).FwdMode;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			public override void SetValue(object parent, OnuIgmpFwdWays value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).FwdMode = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).FwdMode = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		/// <summary>
		/// Exposes the snoop-mode enum, which Pack writes as a single byte, so only its low 8 bits
		/// travel on the wire.
		/// </summary>
		class SnoopModeResponseFieldDescriptor : FieldDescriptor<OnuIgmpSnoopingOpt>
			{
			public override string ShortName
				{
				get {return "SnoopMode";}
				}
			public override string LongName
				{
				get {return "Snoop Mode";}
				}
			public override string Description
				{
				get {return "Options bitmap";}
				}
			public override OnuIgmpSnoopingOpt GetValue(object parent)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{return((GetOnuIgmpSnoopingParametersResponse)parent).SnoopMode;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{return((SetOnuIgmpSnoopingParametersRequest)parent).SnoopMode;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			public override void SetValue(object parent, OnuIgmpSnoopingOpt value)
				{
				if(parent == null)
					{throw new ArgumentNullException("parent");}
				if(parent != null && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
					{((GetOnuIgmpSnoopingParametersResponse)parent).SnoopMode = value;return;}
				if(parent != null && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
					{((SetOnuIgmpSnoopingParametersRequest)parent).SnoopMode = value;return;}
				throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
}//end namespace Ixnedex.Host.Messages.Tip
