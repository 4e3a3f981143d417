/*
 * Describes OLT messages, enums and structures to the message framework, and defines one rule
 * operand value and three rule actions that serialize themselves. Each descriptor gives the
 * framework a name, a display label, a description and a category. The structure and field
 * descriptors read and write through the public properties, so edits made through them raise
 * PropertyChanged just as direct edits do. The operand and action classes follow one pattern: the
 * constructor fixes the classifier in the base class, Pack writes the base part and then the
 * class's own fields, GetSpecificByteLength counts those fields, and UnpackClassifiedFields reads
 * them back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
	internal class SetAutonomousMessageGenerationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Registers message ID 532 with the Set request and response types; the converters below
		/// pair it with ID 531, the Get message on the same topic.
		/// </summary>
		public SetAutonomousMessageGenerationDescriptor() : base(typeof (SetAutonomousMessageGenerationRequest), typeof (SetAutonomousMessageGenerationResponse), 532, "SetAutonomousMessageGeneration", "Set Autonomous Message Generation", "Control what autonomous messages OLT sends", Categories.OltManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A Set request holds the same entry list as a Get response, so it converts into
				// one by copying its entries through
				// SetAutonomousMessageGenerationRequest.ToGetResponse.
				return new IMessageConverter[] { 
                    new MessageConverter<SetAutonomousMessageGenerationRequest, GetAutonomousMessageGenerationResponse>("Get Autonomous Message Generation Response", 531, ToGetResponse), 
                };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A Set response has no body, so converting it yields an empty Get request.
				return new IMessageConverter[] { 
                    new MessageConverter<SetAutonomousMessageGenerationResponse, GetAutonomousMessageGenerationRequest>("Get Autonomous Message Generation Request", 531, ToGetRequest), 
                };
			}
		}

		private static GetAutonomousMessageGenerationResponse ToGetResponse(SetAutonomousMessageGenerationRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetAutonomousMessageGenerationRequest ToGetRequest(SetAutonomousMessageGenerationResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Reuses the Get response field descriptors because the Set request takes its entry count
		/// and entries from GetAutonomousMessageGenerationResponseBase; this list matches
		/// GetRequestFields because the Set response adds no fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] { 
				new GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor(), 
				new GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor(), 
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { 
				new GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor(), 
				new GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor(), 
			};
		}
	}

}

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class PriSelectDescriptor : EnumDescriptor<PriSelect, byte>
	{
		public PriSelectDescriptor() : base("PriSelect", "Pri Select", "Ways to select priority", Categories.Classification, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Each byte value is what is stored for that priority source; the byte backing comes
			// from the EnumDescriptor type argument.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("COS", "C O S", "VLAN CoS", 0), 
				new EnumEntryDescriptor<byte>("TOS", "T O S", "IP ToS", 1), 
			};
		}
	}

	internal class OnuRstpBridgeModeDescriptor : EnumDescriptor<OnuRstpBridgeMode, byte>
	{
		public OnuRstpBridgeModeDescriptor() : base("OnuRstpBridgeMode", "ONU Rstp Bridge Mode", "RSTP bridging modes", Categories.Rstp, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Four byte values, 0 through 3, one per bridging mode.
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("Disabled", "Disabled", "RSTP disabled", 0), 
				new EnumEntryDescriptor<byte>("PassThrough", "Pass Through", "RSTP pass-through", 1), 
				new EnumEntryDescriptor<byte>("Enabled", "Enabled", "RSTP enabled", 2), 
				new EnumEntryDescriptor<byte>("KTLoopDetect", "KT Loop Detect", "KT Loop Detect Mode", 3), 
			};
		}
	}

	internal class OnuMulticastDomainOptionsDescriptor : EnumDescriptor<OnuMulticastDomainOptions, ushort>
	{
		public OnuMulticastDomainOptionsDescriptor() : base("OnuMulticastDomainOptions", "ONU Multicast Domain Options", "Options pertaining to multicast domains", Categories.Igmp, true)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
		{
			// Every value is a different single bit (1, 2, 4, 8, 16), so a combined ushort such as
			// 1 | 16 = 17 still identifies DisableAutoForwardingDown and ProxyLeave without
			// ambiguity.
			return new EnumEntryDescriptor<ushort>[] {
				new EnumEntryDescriptor<ushort>("DisableAutoForwardingDown", "Disable Auto Forwarding Down", "Disable auto IGMP/MLD forwarding to CPU downstream (non-Switch ONUs only)", 1), 
				new EnumEntryDescriptor<ushort>("DisableAutoForwardingUp", "Disable Auto Forwarding Up", "Disable auto IGMP/MLD forwarding to CPU upstream (non-Switch ONUs only)", 2), 
				new EnumEntryDescriptor<ushort>("UnblockEvenIfMaxGroups", "Unblock Even If Max Groups", "Unblock upstream IGMP/MLD from port even if it has already joined the provisioned maximum number of groups (groups are not joined on the ONU when the maximum number of groups are joined)", 4), 
				new EnumEntryDescriptor<ushort>("ProxyJoin", "Proxy Join", "Proxy IGMP/MLD Join (unimplemented)", 8), 
				new EnumEntryDescriptor<ushort>("ProxyLeave", "Proxy Leave", "Proxy IGMP/MLD Leave", 16), 
			};
		}
	}

	internal class OltStrobeModeDescriptor : EnumDescriptor<OltStrobeMode, byte>
	{
		public OltStrobeModeDescriptor() : base("OltStrobeMode", "OLT Strobe Mode", "Possible strobe operation modes", Categories.Developer, false)
		{
		}

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[] {
				new EnumEntryDescriptor<byte>("NormalOperation", "Normal Operation", "Normal operation. Strobing occurs only once during a grant slot.", 0), 
				new EnumEntryDescriptor<byte>("PeriodicStrobing", "Periodic Strobing", "Periodic strobing during ranging.  During non-ranging slot, it operates in normal mode (default)", 1), 
			};
		}
	}

	/// <summary>
	/// Rule operand value for Vlan0Tpid that carries one 16-bit TPID; its operand is fixed when the
	/// object is built and cannot be switched to another operand afterward.
	/// </summary>
	public class OltRuleFieldOperandValueVlan0Tpid : OltRuleFieldOperandValue, IEquatable<OltRuleFieldOperandValueVlan0Tpid>
	{
		private ushort tpid;

		public OltRuleFieldOperandValueVlan0Tpid() : base()
		{
			tpid = 0;
			// Assigning through base.Operand bypasses this class's guarded override, so the
			// classifier is set only here.
			base.Operand = OltRuleFieldOperand.Vlan0Tpid;
		}

		/// <summary>
		/// Chains to the default constructor first, so the operand is already fixed when Tpid is
		/// assigned.
		/// </summary>
		public OltRuleFieldOperandValueVlan0Tpid(ushort tpid)
			: this()
		{
			Tpid = tpid;
		}

		public ushort Tpid
		{
			get { return tpid; }
			set
			{
				// Returns early on an unchanged value so that PropertyChanged fires only on a real
				// change; for example, setting 0 on a new instance raises nothing.
				if (value == Tpid) return;
				tpid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Tpid"));
			}
		}

		#region Fixed property overrides

		public override OltRuleFieldOperand Operand
		{
			get
			{
				return base.Operand;
			}
			set
			{
				// Only Vlan0Tpid is accepted, and it is then ignored because the base already
				// holds it; any other value throws, which keeps the concrete type and its operand
				// in step.
				if (value != OltRuleFieldOperand.Vlan0Tpid)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vlan0Tpid");
				}
			}
		}
		#endregion // Fixed property overrides

		#region Equals
		public bool Equals(OltRuleFieldOperandValueVlan0Tpid other)
		{
			if (other == null) return false;
			// The base fields are compared first, and Tpid is checked only when they match.
			if (base.Equals(other))
			{
				return
					Tpid.Equals(other.Tpid) && 
					true;
			}
			return false;
		}

		public override bool Equals(OltRuleFieldOperandValue other)
		{
			// IsAssignableFrom lets this type and any subclass pass the type check before the
			// typed Equals runs; any other OltRuleFieldOperandValue gives false.
			return other != null && typeof (OltRuleFieldOperandValueVlan0Tpid).IsAssignableFrom(other.GetType()) && Equals((OltRuleFieldOperandValueVlan0Tpid)other);
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes a ushort little-endian, so a Tpid of 0x1234 goes out after the
			// base part as the bytes 34 12.
			writer.Write(Tpid);
		}

		/// <summary>
		/// Hides the base CloneSpecific with a typed copy; the new instance gets its operand from
		/// its constructor, so only Tpid needs copying.
		/// </summary>
		public new OltRuleFieldOperandValueVlan0Tpid CloneSpecific()
		{
			var retVal = new OltRuleFieldOperandValueVlan0Tpid();
			retVal.Tpid = Tpid;
			return retVal;
		}

		/// <summary>
		/// Counts only this type's own bytes, 2 for the ushort Tpid, and must change together with
		/// Pack and UnpackClassifiedFields.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			var byteLength = 0;
			byteLength += 2;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// ReadUInt16 throws EndOfStreamException when fewer than two bytes remain; any
				// exception here is rethrown as MessageUnpackException naming Tpid, and its
				// original detail is dropped.
				Tpid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Tpid");
			}
		}

		public override object Clone()
		{
			// Exposes the typed copy through the override that returns object.
			return CloneSpecific();
		}
	}

	internal class OltRuleFieldOperandValueVlan0TpidDescriptor : StructureDescriptor<OltRuleFieldOperandValueVlan0Tpid>
	{
		public OltRuleFieldOperandValueVlan0TpidDescriptor() : base("OltRuleFieldOperandValueVlan0Tpid", "OLT Rule Field Operand Value Vlan0 Tpid", "A value to operate on the 'Vlan0Tpid' operand type", Categories.Classification)
		{
		}

		/// <summary>
		/// Tpid is the structure's only editable field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new OltRuleFieldOperandValueVlan0Tpid_TpidFieldDescriptor(), 
			};
		}
	}

	internal class OltRuleFieldOperandValueVlan0Tpid_TpidFieldDescriptor : FieldDescriptor<ushort, OltRuleFieldOperandValueVlan0Tpid>
	{
		public OltRuleFieldOperandValueVlan0Tpid_TpidFieldDescriptor() : base("Tpid", "Tpid", "The value to modify the TPID field with")
		{
		}

		public override ushort GetValue(OltRuleFieldOperandValueVlan0Tpid parent)
		{
			return parent.Tpid;
		}

		public override void SetValue(OltRuleFieldOperandValueVlan0Tpid parent, ushort value)
		{
			parent.Tpid = value;
		}
	}

	/// <summary>
	/// Rule action SetQueuePending whose payload is a queue label object; the constructor creates a
	/// label, and the setter throws ArgumentNullException for null.
	/// </summary>
	public class OltRuleActionSetQueuePending : OltRuleAction, IEquatable<OltRuleActionSetQueuePending>
	{
		private OltQueueLabel queue;

		public OltRuleActionSetQueuePending() : base()
		{
			queue = new OltQueueLabel();
			// Sets the command through the base setter, bypassing the guarded override below.
			base.Action = OltRuleCmd.SetQueuePending;
		}

		public OltRuleActionSetQueuePending(OltQueueLabel queue)
			: this()
		{
			Queue = queue;
		}

		public OltQueueLabel Queue
		{
			get { return queue; }
			set
			{
				// Assigning the label that is already held returns without raising
				// PropertyChanged.
				if (value == Queue) return;
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				queue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Queue"));
			}
		}

		#region Fixed property overrides

		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				if (value != OltRuleCmd.SetQueuePending)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetQueuePending");
				}
			}
		}
		#endregion // Fixed property overrides

		#region Equals
		public bool Equals(OltRuleActionSetQueuePending other)
		{
			if (other == null) return false;
			// Label comparison is delegated to OltQueueLabel.Equals on the current label.
			return base.Equals(other) && 
				Queue.Equals(other.Queue);
		}

		public override bool Equals(OltRuleAction other)
		{
			return other != null && typeof (OltRuleActionSetQueuePending).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionSetQueuePending) other);
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The base part is written first, then the label packs itself.
			Queue.Pack(writer);
		}

		public new OltRuleActionSetQueuePending CloneSpecific()
		{
			var retVal = new OltRuleActionSetQueuePending();
			// The copy gets Queue.Clone() instead of a reference to the same label object.
			retVal.Queue = Queue.Clone();
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			var byteLength = 0;
			// A fixed 4 bytes is counted for the queue label rather than asking the label for its
			// length; it must agree with what the label's Pack writes.
			byteLength += 4;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// The existing label is filled in place rather than replaced, so this class raises
				// no PropertyChanged for Queue here.
				Queue.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Only MessageUnpackException is rewrapped, with Queue added to its failure path;
				// other exception types pass through unchanged.
				throw new MessageUnpackException("Queue", ex.FailurePath);
			}
			// Keeps every byte from the current position to the end of the stream; for example, a
			// 12-byte stream read up to position 9 leaves 3 bytes. BaseStream.Length requires a
			// seekable stream, and a stream already at its end gives an empty collection.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class OltRuleActionSetQueuePendingDescriptor : StructureDescriptor<OltRuleActionSetQueuePending>
	{
		public OltRuleActionSetQueuePendingDescriptor() : base("OltRuleActionSetQueuePending", "OLT Rule Action Set Queue Pending", "OLT rule action for 'SetQueuePending'", Categories.Classification)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new OltRuleActionSetQueuePending_QueueFieldDescriptor(), 
			};
		}
	}

	internal class OltRuleActionSetQueuePending_QueueFieldDescriptor : FieldDescriptor<OltQueueLabel, OltRuleActionSetQueuePending>
	{
		public OltRuleActionSetQueuePending_QueueFieldDescriptor() : base("Queue", "Queue", "Destination queue")
		{
		}

		public override OltQueueLabel GetValue(OltRuleActionSetQueuePending parent)
		{
			return parent.Queue;
		}

		public override void SetValue(OltRuleActionSetQueuePending parent, OltQueueLabel value)
		{
			parent.Queue = value;
		}
	}

	/// <summary>
	/// Rule action CopyCos that carries a one-byte VLAN layer bitmap and a 16-bit VLAN ID.
	/// </summary>
	public class OltRuleActionCopyCos : OltRuleAction, IEquatable<OltRuleActionCopyCos>
	{
		private byte vlanLayerBitmap;
		private ushort vid;

		public OltRuleActionCopyCos() : base()
		{
			vlanLayerBitmap = 0;
			vid = 0;
			base.Action = OltRuleCmd.CopyCos;
		}

		/// <summary>
		/// Chains to the default constructor so the command is fixed before either field is set.
		/// </summary>
		public OltRuleActionCopyCos(byte vlanLayerBitmap, ushort vid)
			: this()
		{
			VlanLayerBitmap = vlanLayerBitmap;
			Vid = vid;
		}

		public byte VlanLayerBitmap
		{
			get { return vlanLayerBitmap; }
			set
			{
				if (value == VlanLayerBitmap) return;
				vlanLayerBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
			}
		}

		public ushort Vid
		{
			get { return vid; }
			set
			{
				if (value == Vid) return;
				vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}

		#region Fixed property overrides

		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// Any command other than CopyCos throws, and CopyCos itself changes nothing.
				if (value != OltRuleCmd.CopyCos)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from CopyCos");
				}
			}
		}
		#endregion // Fixed property overrides

		#region Equals
		public bool Equals(OltRuleActionCopyCos other)
		{
			if (other == null) return false;
			if (base.Equals(other))
			{
				// Both fields must match, and only after the base fields already match.
				return
					VlanLayerBitmap.Equals(other.VlanLayerBitmap) && 
					Vid.Equals(other.Vid) && 
					true;
			}
			return false;
		}

		public override bool Equals(OltRuleAction other)
		{
			return other != null && typeof (OltRuleActionCopyCos).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionCopyCos) other);
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(VlanLayerBitmap);
			// Wire order is base, bitmap byte, then Vid, which is 3 bytes of its own and matches
			// GetSpecificByteLength.
			writer.Write(Vid);
		}

		public new OltRuleActionCopyCos CloneSpecific()
		{
			var retVal = new OltRuleActionCopyCos();
			retVal.VlanLayerBitmap = VlanLayerBitmap;
			retVal.Vid = Vid;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			var byteLength = 0;
			// 1 byte for VlanLayerBitmap plus 2 for Vid gives 3.
			byteLength += 1;
			byteLength += 2;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Each field is read inside its own try so that the exception names the field that
			// failed; with one byte left, VlanLayerBitmap is filled and the failure is reported
			// for Vid.
			try
			{
				VlanLayerBitmap = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VlanLayerBitmap");
			}
			try
			{
				Vid = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Vid");
			}
			// As in SetQueuePending, whatever follows the known fields is kept as unparsed bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class OltRuleActionCopyCosDescriptor : StructureDescriptor<OltRuleActionCopyCos>
	{
		public OltRuleActionCopyCosDescriptor() : base("OltRuleActionCopyCos", "OLT Rule Action Copy Cos", "OLT rule action for 'CopyCos'", Categories.Classification)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new OltRuleActionCopyCos_VlanLayerBitmapFieldDescriptor(), 
				new OltRuleActionCopyCos_VidFieldDescriptor(), 
			};
		}
	}

	internal class OltRuleActionCopyCos_VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte, OltRuleActionCopyCos>
	{
		public OltRuleActionCopyCos_VlanLayerBitmapFieldDescriptor() : base("VlanLayerBitmap", "Vlan Layer Bitmap", "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)")
		{
		}

        /// <summary>
        /// Hex display keeps the individual layer bits readable.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Hex;
            }
        }

		public override byte GetValue(OltRuleActionCopyCos parent)
		{
			return parent.VlanLayerBitmap;
		}

		public override void SetValue(OltRuleActionCopyCos parent, byte value)
		{
			parent.VlanLayerBitmap = value;
		}
	}

	internal class OltRuleActionCopyCos_VidFieldDescriptor : FieldDescriptor<ushort, OltRuleActionCopyCos>
	{
		public OltRuleActionCopyCos_VidFieldDescriptor() : base("Vid", "Vid", "VLAN ID")
		{
		}

		public override ushort GetValue(OltRuleActionCopyCos parent)
		{
			return parent.Vid;
		}

		public override void SetValue(OltRuleActionCopyCos parent, ushort value)
		{
			parent.Vid = value;
		}
	}

	/// <summary>
	/// Rule action ClearDiscardFlag that carries a 16-bit port bitmap; like the other actions, its
	/// command is fixed to its own value.
	/// </summary>
	public class OltRuleActionClearDiscardFlag : OltRuleAction, IEquatable<OltRuleActionClearDiscardFlag>
	{
		private ushort portBitmap;

		public OltRuleActionClearDiscardFlag() : base()
		{
			portBitmap = 0;
			base.Action = OltRuleCmd.ClearDiscardFlag;
		}

		public OltRuleActionClearDiscardFlag(ushort portBitmap)
			: this()
		{
			PortBitmap = portBitmap;
		}

		public ushort PortBitmap
		{
			get { return portBitmap; }
			set
			{
				// An unchanged bitmap returns early, so no PropertyChanged is raised.
				if (value == PortBitmap) return;
				portBitmap = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PortBitmap"));
			}
		}

		#region Fixed property overrides
		public override OltRuleCmd Action
		{
			get
			{
				return base.Action;
			}
			set
			{
				// Any command other than ClearDiscardFlag throws.
				if (value != OltRuleCmd.ClearDiscardFlag)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClearDiscardFlag");
				}
			}
		}
		#endregion // Fixed property overrides

		#region Equals
		public bool Equals(OltRuleActionClearDiscardFlag other)
		{
			if (other == null) return false;
			if (base.Equals(other))
			{
				return
					PortBitmap.Equals(other.PortBitmap) && 
					true;
			}
			return false;
		}

		public override bool Equals(OltRuleAction other)
		{
			return other != null && typeof (OltRuleActionClearDiscardFlag).IsAssignableFrom(other.GetType()) && Equals((OltRuleActionClearDiscardFlag) other);
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The base part is written first, then PortBitmap as a little-endian ushort.
			writer.Write(PortBitmap);
		}

		public new OltRuleActionClearDiscardFlag CloneSpecific()
		{
			var retVal = new OltRuleActionClearDiscardFlag();
			retVal.PortBitmap = PortBitmap;
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			var byteLength = 0;
			// 2 bytes for the ushort PortBitmap.
			byteLength += 2;
			return byteLength;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// A failed read, such as a stream with fewer than two bytes left, becomes
				// MessageUnpackException naming PortBitmap.
				PortBitmap = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortBitmap");
			}
			// Trailing bytes past PortBitmap are kept the same way as in the other actions.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
