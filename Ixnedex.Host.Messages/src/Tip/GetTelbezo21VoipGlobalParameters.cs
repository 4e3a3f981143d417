/*
 * Defines TIP message 0x260, which reads the VoIP global settings of one ONU, identified by its
 * MAC address, through an OLT. The request carries only TargetOnu; its packing lives in
 * GetTelbezo21VoipGlobalParametersRequestBase. The response serializes a fixed 90-byte layout of
 * IP, PPPoE and VLAN settings. A caller builds a request and calls Send or TrySend; the OLT
 * connection returns a reply that SendResult wraps and checks against the request's TargetOnu. The
 * descriptor at the end registers both types under 0x0260, lists their fields for generic editing,
 * and offers converters from this Get pair to the matching Set pair.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.ComponentModel;

	#region Request
	
	/// <summary>
	/// TIP Get Telbezo21VoipGlobalParameters Request
	/// </summary>
	public class GetTelbezo21VoipGlobalParametersRequest : GetTelbezo21VoipGlobalParametersRequestBase, IMessageRequest, IEquatable<GetTelbezo21VoipGlobalParametersRequest>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetTelbezo21VoipGlobalParametersRequest()
            : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GetTelbezo21VoipGlobalParametersRequest(MacAddress targetOnu)
            : this()
        {
            this.TargetOnu = targetOnu;
        }
		
		#region IMessagePart
		
		/// <summary>
		/// 0x260
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Explicit implementation, so the ID is only visible through IMessagePart; the
			// response class and the descriptor declare the same 0x260.
			get { return 0x260; }
		}
		
		#endregion
		
		#region IMessageRequest Members

		/// <summary>
		/// Sends the request to an OLT, without throwing exceptions
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			// A fresh GetTelbezo21VoipGlobalParametersResponse goes along with the request as the
			// object of the expected reply type. The SendResult constructor runs the TargetOnu
			// check on success, so a mismatch raises IDFieldMismatchException even from this Try
			// method.
			return new SendResult(
				olt.Send(this, new GetTelbezo21VoipGlobalParametersResponse()));
		}

        /// <summary>
        /// Sends the request to an OLT, and automatically throws exceptions if there is a problem
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send is TrySend plus ThrowErrorExceptions on the result, so both paths share one
            // send and one ID check; the timeout overloads below follow the same pattern.
            SendResult r = TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

		/// <summary>
		/// Sends the request to an OLT, without throwing exceptions
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			// Same as the parameterless TrySend, but passes the TimeSpan timeout through to the
			// OLT connection.
			return new SendResult(
				olt.Send(this, new GetTelbezo21VoipGlobalParametersResponse(), timeout));
		}

        /// <summary>
        /// Sends the request to an OLT, and automatically throws exceptions if there is a problem
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult r = TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

		/// <summary>
		/// Sends the request to an OLT, without throwing exceptions
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			// Millisecond variant; the value is passed unchanged to the OLT connection's
			// int-timeout overload.
			return new SendResult(
				olt.Send(this, new GetTelbezo21VoipGlobalParametersResponse(), timeoutMs));
		}

        /// <summary>
        /// Sends the request to an OLT, and automatically throws exceptions if there is a problem
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult r = TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }
		
		#endregion

		#region IDataContainer

		/// <summary>
		/// Compares two containers for equality based on value
		/// </summary>
		public bool Equals(GetTelbezo21VoipGlobalParametersRequest other)
		{
			// A null argument compares unequal; all field comparison is left to the base class.
			if (other == null)
				return false;
            return base.Equals(other);
		}

		#endregion
		
		#region IPackable
		
		/// <summary>
		/// Packs the message to a stream
		/// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The request adds no fields of its own, so its wire form is exactly the base class's.
            base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the message from a stream
		/// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
		}
		
		#endregion
		
		#region IHasByteLength
		
		/// <summary>
		/// Gets the number of meaningful bytes in the object
		/// </summary>
        public override int GetByteLength()
		{
            // No extra bytes beyond the base, in step with Pack and Unpack above.
            int size = base.GetByteLength();
            return size;
		}
		
		#endregion
		
		#region ICloneable

		/// <summary>
        /// Creates a deep clone of this message
		/// </summary>
        public new GetTelbezo21VoipGlobalParametersRequest Clone()
        {
            // TargetOnu is the only request field the descriptor lists, so copying it gives a
            // complete copy; the MAC is cloned so the copy and the original never share one
            // mutable MacAddress.
            GetTelbezo21VoipGlobalParametersRequest result = new GetTelbezo21VoipGlobalParametersRequest();
            result.TargetOnu = this.TargetOnu.Clone();
            return result;
		}
		
		/// <summary>
		/// Explicit ICloneable implementation that returns the strongly typed clone as object.
		/// </summary>
		object ICloneable.Clone()
		{ return this.Clone(); }
		
		#endregion
		
		#region Converters
		
		/// <summary>
		/// Converts to a SetTelbezo21VoipGlobalParametersResponse
		/// </summary>
		public SetTelbezo21VoipGlobalParametersResponse ToSetResponse()
		{
			// Only the ID field carries over; every other setting of the Set response stays at
			// that type's constructor defaults. The descriptor's request converter calls this
			// method.
			var result = new SetTelbezo21VoipGlobalParametersResponse();
			result.TargetOnu = this.TargetOnu.Clone();
			return result;
		}
		
		#endregion

		#region SendResult

		/// <summary>
		/// Result of sending the message
		/// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
		{

			/// <summary>
			/// Constructor
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// Request and Response are documented as null on failure, so the ID comparison
				// runs only on success to avoid dereferencing them.
				if (IsSuccess)
				{
					// Guards against a reply that belongs to another ONU: the MAC in the reply
					// must equal the MAC that was asked for, or construction fails with both
					// values in the message.
					if (!Request.TargetOnu.Equals(Response.TargetOnu))
						throw new IDFieldMismatchException(String.Format(
							"ID field mismatch! TargetOnu value was {0}, is now {1}",
                            Request.TargetOnu,
                            Response.TargetOnu));
				}
			}

			/// <summary>
			/// Gets the request that was sent. If IsSuccess is false, this will be null.
			/// </summary>
			public new GetTelbezo21VoipGlobalParametersRequest Request
			{
				// Hides the base property with a typed view; the cast holds because TrySend always
				// sends this request type.
				get { return (GetTelbezo21VoipGlobalParametersRequest)base.Request; }
			}

			/// <summary>
			/// Gets the response that was received. If IsSuccess is false, this will be null.
			/// </summary>
			public new GetTelbezo21VoipGlobalParametersResponse Response
			{
				// The cast holds only if the OLT layer returns the response object of the type
				// handed to it in TrySend.
				get { return (GetTelbezo21VoipGlobalParametersResponse)base.Response; }
			}
		}

		#endregion

	}
	
	#endregion

	#region Response

	/// <summary>
	/// Base class for GetTelbezo21VoipGlobalParametersResponse, defines the common fields without defining which are request/response
	/// </summary>
    public class GetTelbezo21VoipGlobalParametersResponseBase : PackableNotifyBase, IEquatable<GetTelbezo21VoipGlobalParametersResponseBase>
	{
        /// <summary>
        /// Backing fields in wire order; each one is reached through a property whose setter raises
        /// PropertyChanged only when the value actually changes.
        /// </summary>
        MacAddress targetOnu;
        Telbezo21VoiceIPMode voiceIPMode;
        IpAddress iadIPAddr;
        IpAddress iadNetMask;
        IpAddress iadDefaultGW;
        TelbezoPppoeMode pppoeMode;
        /// <summary>
        /// Both PPPoE credentials are byte lists built with bounds 32 and 32; the property setters
        /// refuse any replacement list whose bounds differ, so these bounds stay fixed for the
        /// object's life.
        /// </summary>
        BoundedList<Byte> pppoeUsername = new BoundedList<Byte>(32, 32);
        BoundedList<Byte> pppoePassword = new BoundedList<Byte>(32, 32);
        Telbezo21VoiceTaggingMode taggingMode;
        UInt16 voiceCvlan;
        UInt16 voiceSvlan;
        Byte voicePri;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GetTelbezo21VoipGlobalParametersResponseBase()
		{
            // Reference-type fields get fresh objects so Pack, Equals and Clone can dereference
            // them without null checks; VoiceIPMode, PppoeMode and TaggingMode start at StaticIP,
            // Auto and Tag.
            this.targetOnu = new MacAddress();
            this.voiceIPMode = Telbezo21VoiceIPMode.StaticIP;
            this.iadIPAddr = new IpAddress();
            this.iadNetMask = new IpAddress();
            this.iadDefaultGW = new IpAddress();
            this.pppoeMode = TelbezoPppoeMode.Auto;
            this.taggingMode = Telbezo21VoiceTaggingMode.Tag;
            this.voiceCvlan = 0;
            this.voiceSvlan = 0;
            this.voicePri = 0;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GetTelbezo21VoipGlobalParametersResponseBase(MacAddress targetOnu,
            Telbezo21VoiceIPMode voiceIPMode,
            IpAddress iadIPAddr,
            IpAddress iadNetMask,
            IpAddress iadDefaultGW,
            TelbezoPppoeMode pppoeMode,
            IList<Byte> pppoeUsername,
            IList<Byte> pppoePassword,
            Telbezo21VoiceTaggingMode taggingMode,
            UInt16 voiceCvlan,
            UInt16 voiceSvlan,
            Byte voicePri)
            : this()
		{
			// Assignments go through the setters, so a null address throws ArgumentNullException
			// here as it would on later assignment.
			TargetOnu = targetOnu;
			VoiceIPMode = voiceIPMode;
			IadIPAddr = iadIPAddr;
			IadNetMask = iadNetMask;
			IadDefaultGW = iadDefaultGW;
			PppoeMode = pppoeMode;
			// The credential bytes are loaded into the lists built by the default constructor
			// rather than replacing them, so the 32-entry bounds stay in place.
			PppoeUsername.SetEntries(pppoeUsername);
			PppoePassword.SetEntries(pppoePassword);
			TaggingMode = taggingMode;
			VoiceCvlan = voiceCvlan;
			VoiceSvlan = voiceSvlan;
			VoicePri = voicePri;
        }
        /// <summary>
        /// MAC address of ONU to ask for info
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return this.targetOnu; }
            set
            {
                // Assigning the current value returns before the null check, so it raises no
                // PropertyChanged event.
                if (value == this.TargetOnu)
                    return;
                // Null is refused because every serializer and comparer in this class calls
                // members on TargetOnu directly.
                if (value == null)
                    throw new System.ArgumentNullException();
                this.targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        /// <summary>
        /// Mode for the IAD's IP Configuration
        /// </summary>
        public Telbezo21VoiceIPMode VoiceIPMode
        {
            get { return this.voiceIPMode; }
            set
            {
                // Enum properties need no null check; any value, even one no enum member names, is
                // stored and later written as one byte.
                if (value == this.VoiceIPMode)
                    return;
                this.voiceIPMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceIPMode"));
            }
        }
        /// <summary>
        /// IAD IP Address
        /// </summary>
        public IpAddress IadIPAddr
        {
            get { return this.iadIPAddr; }
            set
            {
                if (value == this.IadIPAddr)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.iadIPAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadIPAddr"));
            }
        }
        /// <summary>
        /// IAD Network Mask
        /// </summary>
        public IpAddress IadNetMask
        {
            get { return this.iadNetMask; }
            set
            {
                if (value == this.IadNetMask)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.iadNetMask = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadNetMask"));
            }
        }
        /// <summary>
        /// IAD Default Gateway
        /// </summary>
        public IpAddress IadDefaultGW
        {
            get { return this.iadDefaultGW; }
            set
            {
                if (value == this.IadDefaultGW)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.iadDefaultGW = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadDefaultGW"));
            }
        }
        /// <summary>
        /// Mode for TELBEZO PPPOE
        /// </summary>
        public TelbezoPppoeMode PppoeMode
        {
            get { return this.pppoeMode; }
            set
            {
                if (value == this.PppoeMode)
                    return;
                this.pppoeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeMode"));
            }
        }
        /// <summary>
        /// Username for TELBEZO PPPOE, binary string, NOT null-terminated string
        /// </summary>
        public BoundedList<Byte> PppoeUsername
        {
            get { return this.pppoeUsername; }
            set
            {
                if (value == this.PppoeUsername)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // A replacement list must have the same bounds as the current one, which keeps
                // GetByteLength's fixed 32-byte count for this field valid.
                if (value.MinimumEntries != pppoeUsername.MinimumEntries ||
                    value.MaximumEntries != pppoeUsername.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.pppoeUsername = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoeUsername"));
            }
        }
        /// <summary>
        /// Password for TELBEZO PPPOE
        /// </summary>
        public BoundedList<Byte> PppoePassword
        {
            get { return this.pppoePassword; }
            set
            {
                if (value == this.PppoePassword)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                // Same bound rule as PppoeUsername: a password list with different bounds is
                // rejected before anything changes.
                if (value.MinimumEntries != pppoePassword.MinimumEntries ||
                    value.MaximumEntries != pppoePassword.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.pppoePassword = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PppoePassword"));
            }
        }
        /// <summary>
        /// Tagging mode for voice ethernet frames
        /// </summary>
        public Telbezo21VoiceTaggingMode TaggingMode
        {
            get { return this.taggingMode; }
            set
            {
                if (value == this.TaggingMode)
                    return;
                this.taggingMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaggingMode"));
            }
        }
        /// <summary>
        /// VLAN applied to downstream voice ethernet frames
        /// </summary>
        public UInt16 VoiceCvlan
        {
            get { return this.voiceCvlan; }
            set
            {
                if (value == this.VoiceCvlan)
                    return;
                this.voiceCvlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceCvlan"));
            }
        }
        /// <summary>
        /// Alternate VLAN applied to downstream voice ethernet frames
        /// </summary>
        public UInt16 VoiceSvlan
        {
            get { return this.voiceSvlan; }
            set
            {
                if (value == this.VoiceSvlan)
                    return;
                this.voiceSvlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoiceSvlan"));
            }
        }
        /// <summary>
        /// Bits
        /// </summary>
        public Byte VoicePri
        {
            get { return this.voicePri; }
            set
            {
                if (value == this.VoicePri)
                    return;
                this.voicePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoicePri"));
            }
        }
		#region IDataContainer

		/// <summary>
		/// Compares two containers for equality based on value
		/// </summary>
        public bool Equals(GetTelbezo21VoipGlobalParametersResponseBase other)
		{
			if (other == null)
				return false;
            // Value equality over all twelve fields; the address fields compare through their own
            // Equals, and the byte lists through EntriesEqual, so two separate lists with the same
            // bytes are equal.
            return this.TargetOnu.Equals(other.TargetOnu) &&
                this.VoiceIPMode.Equals(other.VoiceIPMode) &&
                this.IadIPAddr.Equals(other.IadIPAddr) &&
                this.IadNetMask.Equals(other.IadNetMask) &&
                this.IadDefaultGW.Equals(other.IadDefaultGW) &&
                this.PppoeMode.Equals(other.PppoeMode) &&
                this.PppoeUsername.EntriesEqual(other.PppoeUsername) &&
                this.PppoePassword.EntriesEqual(other.PppoePassword) &&
                this.TaggingMode.Equals(other.TaggingMode) &&
                this.VoiceCvlan.Equals(other.VoiceCvlan) &&
                this.VoiceSvlan.Equals(other.VoiceSvlan) &&
                this.VoicePri.Equals(other.VoicePri);
		}

		#endregion

		#region IPackable

		/// <summary>
		/// Packs the message to a stream
		/// </summary>
        public override void Pack(BinaryWriter writer)
		{
            // Writes the fields in the same order Unpack reads them and GetAllFields lists them;
            // with 32-byte credentials the result is 6+1+4+4+4+1+32+32+1+2+2+1 = 90 bytes.
            TargetOnu.Pack(writer);
            // The enum is cast to Byte, so exactly one byte is written, whatever the enum's
            // underlying type.
            writer.Write((Byte)VoiceIPMode);
            IadIPAddr.Pack(writer);
            IadNetMask.Pack(writer);
            IadDefaultGW.Pack(writer);
            writer.Write((Byte)PppoeMode);
            // The credentials go out raw, with no length prefix or terminator: exactly Count bytes
            // each, so the reader must know the field length in advance.
            for (int i = 0; i < PppoeUsername.Count; i++)
                writer.Write(PppoeUsername[i]);
            for (int i = 0; i < PppoePassword.Count; i++)
                writer.Write(PppoePassword[i]);
            writer.Write((Byte)TaggingMode);
            // VoiceCvlan and VoiceSvlan use BinaryWriter's UInt16 overload, two bytes each;
            // VoicePri is a Byte and takes one.
            writer.Write(VoiceCvlan);
            writer.Write(VoiceSvlan);
            writer.Write(VoicePri);
		}

		/// <summary>
		/// Unpacks the message from a stream
		/// </summary>
        public override void Unpack(BinaryReader reader)
		{
            // Each step wraps any failure in a MessageUnpackException that names the field, so a
            // short stream reports the first field it could not fill. Fields read before the
            // failure keep their new values.
            try { TargetOnu.Unpack(reader); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("TargetOnu"); }
            // A raw byte is cast to the enum without a range check; the assignment goes through
            // the setter and raises PropertyChanged when the value changes.
            try { VoiceIPMode = (Telbezo21VoiceIPMode)reader.ReadByte(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("VoiceIPMode"); }
            // The address objects are filled in place rather than replaced, so any reference held
            // to IadIPAddr, IadNetMask or IadDefaultGW sees the new value.
            try { IadIPAddr.Unpack(reader); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("IadIPAddr"); }
            try { IadNetMask.Unpack(reader); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("IadNetMask"); }
            try { IadDefaultGW.Unpack(reader); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("IadDefaultGW"); }
            try { PppoeMode = (TelbezoPppoeMode)reader.ReadByte(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PppoeMode"); }
            // Reads as many bytes as the list currently holds and overwrites them in place, so the
            // list's existing length, not the stream, decides how much is consumed.
            try { for (int i = 0; i < PppoeUsername.Count; i++) { PppoeUsername[i] = reader.ReadByte(); } }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PppoeUsername"); }
            try { for (int i = 0; i < PppoePassword.Count; i++) { PppoePassword[i] = reader.ReadByte(); } }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("PppoePassword"); }
            try { TaggingMode = (Telbezo21VoiceTaggingMode)reader.ReadByte(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("TaggingMode"); }
            // Reads the two-byte VLAN values with ReadUInt16, matching the UInt16 overload Pack
            // uses to write them.
            try { VoiceCvlan = reader.ReadUInt16(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("VoiceCvlan"); }
            try { VoiceSvlan = reader.ReadUInt16(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("VoiceSvlan"); }
            try { VoicePri = reader.ReadByte(); }
            catch(Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("VoicePri"); }
		}

		#endregion
		
		#region IHasByteLength
		
		/// <summary>
		/// Gets the number of meaningful bytes in the object
		/// </summary>
        public virtual int GetByteLength()
		{
            // The length is a fixed sum that does not look at the credential lists' Count: 6 for
            // the MAC, 1 per enum byte, 4 per IpAddress, 32 per credential, 2 per VLAN and 1 for
            // VoicePri, 90 bytes in total.
            int size = 0;
            size += 6;
            size += 1;
            size += 4;
            size += 4;
            size += 4;
            size += 1;
            // These two 32s match the bounds the PppoeUsername and PppoePassword lists are built
            // with; if those bounds change, these terms must change with them.
            size += 32;
            size += 32;
            size += 1;
            size += 2;
            size += 2;
            size += 1;
            return size;
		}
		
		#endregion
	}

	/// <summary>
	/// TIP Get Telbezo21VoipGlobalParameters Response
	/// </summary>
	public class GetTelbezo21VoipGlobalParametersResponse : GetTelbezo21VoipGlobalParametersResponseBase, IMessageResponse, IEquatable<GetTelbezo21VoipGlobalParametersResponse>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetTelbezo21VoipGlobalParametersResponse()
            : base()
		{
		}
		
		#region IMessagePart
		
		/// <summary>
		/// 0x260
		/// </summary>
		ushort IMessagePart.MessageID
		{
			// Shares the request's 0x260; the descriptor binds this type to that ID as the reply.
			get { return 0x260; }
		}
		
		#endregion

		#region IDataContainer

		/// <summary>
		/// Compares two containers for equality based on value
		/// </summary>
		public bool Equals(GetTelbezo21VoipGlobalParametersResponse other)
		{
			if (other == null)
				return false;
            // A null argument compares unequal; all twelve fields are compared by the base class.
            return base.Equals(other);
		}

		#endregion

		#region IPackable
		
		/// <summary>
		/// Packs the message to a stream
		/// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The response adds no fields of its own; the whole layout comes from
            // GetTelbezo21VoipGlobalParametersResponseBase.
            base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the message from a stream
		/// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
		}
		
		#endregion
		
		#region IHasByteLength
		
		/// <summary>
		/// Gets the number of meaningful bytes in the object
		/// </summary>
        public override int GetByteLength()
		{
            // Returns the base's fixed 90 bytes unchanged.
            int size = base.GetByteLength();
            return size;
		}
		
		#endregion
		
		#region ICloneable

		/// <summary>
        /// Creates a deep clone of this message
		/// </summary>
        public new GetTelbezo21VoipGlobalParametersResponse Clone()
        {
            // Builds the copy through the public setters. Reference-type fields are cloned so the
            // copy shares no mutable object with the original; enums and integers are copied by
            // value.
            GetTelbezo21VoipGlobalParametersResponse result = new GetTelbezo21VoipGlobalParametersResponse();
            result.TargetOnu = this.TargetOnu.Clone();
            result.VoiceIPMode = this.VoiceIPMode;
            result.IadIPAddr = this.IadIPAddr.Clone();
            result.IadNetMask = this.IadNetMask.Clone();
            result.IadDefaultGW = this.IadDefaultGW.Clone();
            result.PppoeMode = this.PppoeMode;
            // The setter's bound check means each cloned list must keep the 32/32 bounds, or this
            // assignment throws ArgumentException.
            result.PppoeUsername = this.PppoeUsername.Clone();
            result.PppoePassword = this.PppoePassword.Clone();
            result.TaggingMode = this.TaggingMode;
            result.VoiceCvlan = this.VoiceCvlan;
            result.VoiceSvlan = this.VoiceSvlan;
            result.VoicePri = this.VoicePri;
            return result;
		}
		
		/// <summary>
		/// Explicit ICloneable implementation that returns the strongly typed deep clone.
		/// </summary>
		object ICloneable.Clone()
		{ return this.Clone(); }
		
		#endregion
		
		#region Converters
		
		/// <summary>
		/// Converts to a SetTelbezo21VoipGlobalParametersRequest
		/// </summary>
		public SetTelbezo21VoipGlobalParametersRequest ToSetRequest()
		{
			// Turns a read result into a Set request carrying all twelve values, using the same
			// deep-copy pattern as Clone. The descriptor's response converter calls this method.
			var result = new SetTelbezo21VoipGlobalParametersRequest();
            result.TargetOnu = this.TargetOnu.Clone();
            result.VoiceIPMode = this.VoiceIPMode;
            result.IadIPAddr = this.IadIPAddr.Clone();
            result.IadNetMask = this.IadNetMask.Clone();
            result.IadDefaultGW = this.IadDefaultGW.Clone();
            result.PppoeMode = this.PppoeMode;
            result.PppoeUsername = this.PppoeUsername.Clone();
            result.PppoePassword = this.PppoePassword.Clone();
            result.TaggingMode = this.TaggingMode;
            result.VoiceCvlan = this.VoiceCvlan;
            result.VoiceSvlan = this.VoiceSvlan;
            result.VoicePri = this.VoicePri;
			return result;
		}
		
		#endregion

	}
	#endregion

	#region Message Descriptor

    /// <summary>
    /// Metadata for the message framework: it pairs the request and response types under ID 0x0260,
    /// gives the internal name and the display texts, files the message under Categories.Telbezo,
    /// and exposes field descriptors and converters.
    /// </summary>
    class GetTelbezo21VoipGlobalParametersDescriptor : MessageDescriptor
    {
        public GetTelbezo21VoipGlobalParametersDescriptor()
            : base(typeof(GetTelbezo21VoipGlobalParametersRequest),
                   typeof(GetTelbezo21VoipGlobalParametersResponse),
                   (ushort)0x0260,
                   "GetTelbezo21VoipGlobalParameters",
                   "Get TELBEZO2.1 VoIP Global Parameters",
                   "Get TELBEZO2.1 VoIP Global Parameters",
                   Categories.Telbezo)
        {
        }
        
        
        /// <summary>
        /// Converters offered for a request instance; here the single converter turns it into a Set
        /// response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter is labelled with the Set message's ID 0x261 and maps the request
                // through the static ToSetResponse adapter.
                yield return new MessageConverter<GetTelbezo21VoipGlobalParametersRequest, SetTelbezo21VoipGlobalParametersResponse>("Set TELBEZO2.1 VoIP Global Parameters Response", 0x261, new MessagePartConverter<GetTelbezo21VoipGlobalParametersRequest, SetTelbezo21VoipGlobalParametersResponse>(ToSetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The reverse direction: a Get response becomes a Set request under the same
                // 0x261, so values read from an ONU can populate a Set message.
                yield return new MessageConverter<GetTelbezo21VoipGlobalParametersResponse, SetTelbezo21VoipGlobalParametersRequest>("Set TELBEZO2.1 VoIP Global Parameters Request", 0x261, new MessagePartConverter<GetTelbezo21VoipGlobalParametersResponse, SetTelbezo21VoipGlobalParametersRequest>(ToSetRequest));
            }
        }

        /// <summary>
        /// The static adapter gives the converter a plain static method to bind; it forwards to the
        /// instance method, so a null source throws NullReferenceException.
        /// </summary>
        static SetTelbezo21VoipGlobalParametersResponse ToSetResponse(GetTelbezo21VoipGlobalParametersRequest source)
        {
			return source.ToSetResponse();
        }
        /// <summary>
        /// Static adapter for the response converter; it forwards to the instance ToSetRequest in
        /// the same way.
        /// </summary>
        static SetTelbezo21VoipGlobalParametersRequest ToSetRequest(GetTelbezo21VoipGlobalParametersResponse source)
        {
			return source.ToSetRequest();
        }

        /// <summary>
        /// Twelve descriptors in the same order Pack writes the fields; the ID field comes first,
        /// then the eleven response-only fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor();
        }
        /// <summary>
        /// TargetOnu is the only ID field, the same one the SendResult constructor compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
        }

        /// <summary>
        /// The request side exposes only the ONU MAC, since that is the only value a Get sends.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
        }

        /// <summary>
        /// The response exposes the same twelve descriptors as GetAllFields, including the ID
        /// field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor();
        }
    }

    /// <summary>
    /// One descriptor type serves both message sides: it has GetValue and SetValue overloads for
    /// the request base and the response base, so TargetOnu is read and written the same way on
    /// either object.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21VoipGlobalParametersRequestBase, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address")
        {
        }

        /// <summary>
        /// Returns the live MacAddress object, not a copy, so changes made through the returned
        /// value affect the request.
        /// </summary>
        public override MacAddress GetValue(GetTelbezo21VoipGlobalParametersRequestBase parent)
        {
            return parent.TargetOnu;
        }

        public override void SetValue(GetTelbezo21VoipGlobalParametersRequestBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        public override MacAddress GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.TargetOnu;
        }

        /// <summary>
        /// Goes through the response setter, so a null value throws ArgumentNullException and an
        /// unchanged value raises no event.
        /// </summary>
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// Descriptor for the IP-mode enum; it applies only to the response type.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor : FieldDescriptor<Telbezo21VoiceIPMode, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor()
            : base("VoiceIPMode", "Voice IP Mode", "TELBEZO Voice IP Mode")
        {
        }
        
        /// <summary>
        /// Declares that this field has a default value, which DefaultValue supplies.
        /// </summary>
        public override bool HasDefaultValue
        {
            get { return true; }
        }

        /// <summary>
        /// StaticIP, the same value the response base constructor assigns, so a freshly built
        /// response already holds the default.
        /// </summary>
        public override Telbezo21VoiceIPMode DefaultValue
        {
            get { return Telbezo21VoiceIPMode.StaticIP; }
        }

        public override Telbezo21VoiceIPMode GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.VoiceIPMode;
        }

        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, Telbezo21VoiceIPMode value)
        {
            parent.VoiceIPMode = value;
        }
    }

    /// <summary>
    /// Address descriptors declare no default value; SetValue goes through the property setter, so
    /// assigning null throws ArgumentNullException.
    /// </summary>
    class GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor()
            : base("IadIPAddr", "IAD IP Address", "IAD IP Address")
        {
        }
        /// <summary>
        /// Returns the response's own IpAddress object; edits made through it change the response
        /// directly.
        /// </summary>
        public override IpAddress GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.IadIPAddr;
        }

        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, IpAddress value)
        {
            parent.IadIPAddr = value;
        }
    }

    class GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor()
            : base("IadNetMask", "IAD Network Mask", "IAD Net Mask Address")
        {
        }
        /// <summary>
        /// Returns the live IadNetMask object, so edits through it apply to the response.
        /// </summary>
        public override IpAddress GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.IadNetMask;
        }

        /// <summary>
        /// Setter semantics apply: null is refused, and assigning the current value raises no
        /// PropertyChanged.
        /// </summary>
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, IpAddress value)
        {
            parent.IadNetMask = value;
        }
    }

    class GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21VoipGlobalParametersResponseBase>
    {
        public GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor()
            : base("IadDefaultGW", "IAD Default Gateway", "IAD Default Gateway")
        {
        }
        /// <summary>
        /// Returns the live IadDefaultGW object, so edits through it apply to the response.
        /// </summary>
        public override IpAddress GetValue(GetTelbezo21VoipGlobalParametersResponseBase parent)
        {
            return parent.IadDefaultGW;
        }

        /// <summary>
        /// Replaces the gateway object through the setter; a change raises PropertyChanged, and
        /// null throws ArgumentNullException.
        /// </summary>
        public override void SetValue(GetTelbezo21VoipGlobalParametersResponseBase parent, IpAddress value)
        {
            parent.IadDefaultGW = value;
        }
    }
	#endregion

}
