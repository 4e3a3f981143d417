using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get ONU IGMP Snooping Parameters notify
    /// </summary>
    public class GetOnuIgmpSnoopingParametersResponseBase : PackableNotifyBase, IEquatable<GetOnuIgmpSnoopingParametersResponseBase>
    {

        #region Class Members

        private Utilities.MacAddress onu;
        private byte robustnessCount;
        private byte lastMemberQueryCount;
        private BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
        private OnuIgmpFwdWays fwdMode;
        /// <summary>
        /// Both optional fields start out present, so a new message packs them unless the caller
        /// clears the flag. Unpack resets each flag from the length of the input.
        /// </summary>
        private bool hasFwdMode = true;
        private OnuIgmpSnoopingOpt snoopMode;
        private bool hasSnoopMode = true;

        #endregion Class Members

        #region Constructors

        /// <summary>
        /// Constructs an empty GetOnuIgmpSnoopingParametersResponse
        /// </summary>
        public GetOnuIgmpSnoopingParametersResponseBase()
        {
            this.onu = new Utilities.MacAddress();
            this.robustnessCount = 0;
            this.lastMemberQueryCount = 0;
            // The list is built with the bounds -1 and 8. The PortCfg setter rejects any
            // replacement list whose bounds differ, so lists assigned later must be built with the
            // same limits.
            this.portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1, 8);
            this.fwdMode = OnuIgmpFwdWays.None;
            this.snoopMode = OnuIgmpSnoopingOpt.None;
        }

        /// <summary>
        /// Fully initializing constructor for GetOnuIgmpSnoopingParametersResponse
        /// </summary>
        public GetOnuIgmpSnoopingParametersResponseBase(Utilities.MacAddress onu, byte robustnessCount, byte lastMemberQueryCount, 
            System.Collections.Generic.IEnumerable<OnuIgmpSnoopingPortCfg> portCfg, OnuIgmpFwdWays fwdMode, 
            OnuIgmpSnoopingOpt snoopMode) : this()
        {
            this.Onu = onu;
            this.RobustnessCount = robustnessCount;
            this.LastMemberQueryCount = lastMemberQueryCount;
            // The ports are appended to the list built by this(), so the list keeps its bounds;
            // passing more entries than the bound allows is rejected by the list.
            this.PortCfg.AddRange(portCfg);
            this.FwdMode = fwdMode;
            this.SnoopMode = snoopMode;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Target ONU
        /// </summary>
        public Utilities.MacAddress Onu
        {
            get { return onu; }
            set
            {
                // Assigning the same reference returns early and raises no change event. The null
                // check comes after this test, so null is compared before it is rejected.
                if (value == onu)
                {
                    return;
                }
                if (value == null) { throw new ArgumentNullException(); }
                onu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Robustness count
        /// </summary>
        public byte RobustnessCount
        {
            get { return robustnessCount; }
            set
            {
                if (value == robustnessCount)
                {
                    return;
                }
                robustnessCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RobustnessCount"));
            }
        }

        /// <summary>
        /// Last member query count
        /// </summary>
        public byte LastMemberQueryCount
        {
            get { return lastMemberQueryCount; }
            set
            {
                if (value == lastMemberQueryCount)
                {
                    return;
                }
                lastMemberQueryCount = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastMemberQueryCount"));
            }
        }

        /// <summary>
        /// Number of elements in Port Cfg
        /// </summary>
        public byte PortCfgCount
        {
            // Derived from the list and has no setter; the byte cast holds because the list is
            // capped at 8.
            get { return (byte)PortCfg.Count; }
        }

        /// <summary>
        /// Per-port snooping configuration
        /// </summary>
        public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg
        {
            get { return portCfg; }
            set
            {
                if (value == portCfg)
                {
                    return;
                }
                if (value == null) { throw new ArgumentNullException(); }
                // A replacement list must have the same bounds as the current one. This keeps the
                // 8-entry cap, which the one-byte count on the wire depends on.
                if (value.MinimumEntries != portCfg.MinimumEntries ||
                    value.MaximumEntries != portCfg.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                portCfg = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortCfg"));
            }
        }

        /// <summary>
        /// IGMP group forwarding qualifier bitmap
        /// </summary>
        public OnuIgmpFwdWays FwdMode
        {
            get { return fwdMode; }
            set
            {
                if (value == fwdMode)
                {
                    return;
                }
                fwdMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FwdMode"));
            }
        }


        /// <summary>
        /// Gets/sets whether FwdMode is active.
        /// </summary>
        public bool HasFwdMode
        {
            get { return hasFwdMode; }
            // Setting a Has flag raises no PropertyChanged and does not touch the stored value, so
            // a cleared field keeps its last value for when it is set again.
            set { hasFwdMode = value; }
        }
            

        /// <summary>
        /// Options bitmap
        /// </summary>
        public OnuIgmpSnoopingOpt SnoopMode
        {
            get { return snoopMode; }
            set
            {
                if (value == snoopMode)
                {
                    return;
                }
                snoopMode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SnoopMode"));
            }
        }


        /// <summary>
        /// Gets/sets whether SnoopMode is active.
        /// </summary>
        public bool HasSnoopMode
        {
            get { return hasSnoopMode; }
            set { hasSnoopMode = value; }
        }
            
        #endregion Properties

        #region Methods

        /// <summary>
        /// Compares this GetOnuIgmpSnoopingParametersResponse to another
        /// </summary>
        /// <param name="other">Response to compare to</param>
        /// <returns>true if the current object is equal to the other</returns>
        public bool Equals(GetOnuIgmpSnoopingParametersResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // The Has flags are compared along with the values, so two messages with the same
            // FwdMode but different presence are not equal. Ports are compared entry by entry
            // through EntriesEqual, not by list reference.
            return  Onu.Equals(other.Onu) &&
                RobustnessCount.Equals(other.RobustnessCount) &&
                LastMemberQueryCount.Equals(other.LastMemberQueryCount) &&
                PortCfg.EntriesEqual(other.PortCfg) &&
                FwdMode.Equals(other.FwdMode) &&
                HasFwdMode == other.HasFwdMode &&
                SnoopMode.Equals(other.SnoopMode) &&
                HasSnoopMode == other.HasSnoopMode;
        }

		/// <summary>
		/// Writes this GetOnuIgmpSnoopingParametersResponse into a BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to write into</param>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(RobustnessCount);
            writer.Write(LastMemberQueryCount);
            // The count goes out as one byte cast from PortCfg.Count. The list is bounded to 8
            // entries, so the cast cannot wrap as long as that bound holds.
            writer.Write(PortCfgCount);
            for (int i = 0; i < PortCfg.Count; ++i)
            {
                PortCfg[i].Pack(writer);
            }
            // Optional fields are written only when their Has flag is set, and FwdMode must come
            // before SnoopMode. The reader tells them apart only by how many bytes remain, so
            // clearing HasFwdMode while keeping HasSnoopMode writes a single trailing byte that
            // reads back as SnoopMode, which is the intended layout.
            if (HasFwdMode)
            {
                // FwdMode takes 2 bytes on the wire, SnoopMode 1. Changing either width means
                // changing Unpack's remaining-byte checks and GetByteLength to match.
                writer.Write((ushort)FwdMode);
            }
            if (HasSnoopMode)
            {
                writer.Write((byte)SnoopMode);
            }

        }

        /// <summary>
        /// Reads this GetOnuIgmpSnoopingParametersResponse from a BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in wire order. A failure is rethrown with the name of the field
            // that failed so the caller can tell how far decoding got; the original exception is
            // not kept.
            try { Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }

            // Assigning through the property raises PropertyChanged when the value differs from
            // the current one.
            try { RobustnessCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("RobustnessCount"); }

            try { LastMemberQueryCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("LastMemberQueryCount"); }

            // The count is kept in a local rather than taken from PortCfgCount, which is derived
            // from the list that is cleared and refilled below.
            byte _portCfgCount = 0;
            try { _portCfgCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("PortCfgCount"); }

            try
            {
                // Clear first so that unpacking into a reused message replaces the old ports
                // instead of adding to them. The loop reads exactly the count given on the wire; a
                // count of 0 leaves the list empty.
                PortCfg.Clear();
                while (PortCfg.Count < _portCfgCount)
                {
                    OnuIgmpSnoopingPortCfg element = new OnuIgmpSnoopingPortCfg();
                    element.Unpack(reader);
                    PortCfg.Add(element);
                }
            }
            catch (MessageUnpackException innerException)
            {
                throw new MessageUnpackException("PortCfg", innerException.FailurePath);
            }

            try
            {
                // FwdMode is optional on the wire: it is read only when at least 2 bytes remain,
                // so a shorter reply leaves HasFwdMode false and FwdMode at its prior value. This
                // needs a stream that reports Length and Position; a non-seekable stream throws
                // here and the failure is reported as "FwdMode".
                hasFwdMode = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
                if (HasFwdMode)
                {
                    FwdMode = (OnuIgmpFwdWays)reader.ReadUInt16();
                }
            }
            catch (Exception) { throw new MessageUnpackException("FwdMode"); }

            try
            {
                // SnoopMode is the last, optional byte. It is read when at least 1 byte remains,
                // so a reply that ends after PortCfg has neither optional field, and one with
                // exactly 1 spare byte has SnoopMode but not FwdMode. The ReadUInt16 above can
                // consume a lone spare byte only when 2 or more were left.
                hasSnoopMode = (reader.BaseStream.Length - reader.BaseStream.Position) >= 1;
                if (HasSnoopMode)
                {
                    SnoopMode = (OnuIgmpSnoopingOpt)reader.ReadByte();
                }
            }
            catch (Exception) { throw new MessageUnpackException("SnoopMode"); }
        }

        public virtual int GetByteLength()
        {
            int length = 0;
            // Onu counted as 6 bytes, the size of a MAC address as packed by MacAddress.Pack.
            length+=6; // Onu
            length+=1; // RobustnessCount
            length+=1; // LastMemberQueryCount
            length+=1; // PortCfgCount 
            // Each PortCfg entry is counted as 2 bytes, so this total matches Pack only while
            // OnuIgmpSnoopingPortCfg.Pack writes exactly 2 bytes. Example: 3 ports with both
            // optional fields gives 6+1+1+1+6+2+1 = 18.
            length+=2 * PortCfg.Count; // PortCfg
            if (HasFwdMode)
            {
                length += 2; // FwdMode
            }
            if (HasSnoopMode)
            {
                length += 1; // SnoopMode
            }
            return length;
        }

        #endregion Methods
    }

    /// <summary>
    /// Get ONU IGMP Snooping Parameters response
    /// </summary>
    public class GetOnuIgmpSnoopingParametersResponse : GetOnuIgmpSnoopingParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuIgmpSnoopingParametersResponse>
    {

        #region Constructors

        public GetOnuIgmpSnoopingParametersResponse()
        {
        }


        #endregion Constructors

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            // Message ID 0x89, the same ID given to the descriptor below; the matching Set
            // messages use 0x8a.
            get { return 0x89; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Compares this GetOnuIgmpSnoopingParametersResponse to another
        /// </summary>
        /// <param name="other">Response to compare to</param>
        /// <returns>true if the current object is equal to the other</returns>
        public bool Equals(GetOnuIgmpSnoopingParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return  base.Equals(other);
        }

		/// <summary>
		/// Writes this GetOnuIgmpSnoopingParametersResponse into a BinaryWriter
		/// </summary>
		/// <param name="writer">BinaryWriter to write into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads this GetOnuIgmpSnoopingParametersResponse from a BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Copies Onu and PortCfg through Clone so the copy does not share them with this message.
        /// The Has flags are copied as well, so the clone packs the same optional fields.
        /// </summary>
        public new GetOnuIgmpSnoopingParametersResponse Clone()
        {
            GetOnuIgmpSnoopingParametersResponse clone = new GetOnuIgmpSnoopingParametersResponse();
            // Onu is assigned before PortCfg to match the field order, but order has no effect
            // here since each setter stands alone.
            clone.Onu = Onu.Clone();
            clone.RobustnessCount = RobustnessCount;
            clone.LastMemberQueryCount = LastMemberQueryCount;
            // A cloned list keeps its bounds, which the PortCfg setter needs in order to accept
            // it.
            clone.PortCfg = PortCfg.Clone();
            clone.FwdMode = FwdMode;
            clone.HasFwdMode = HasFwdMode;
            clone.SnoopMode = SnoopMode;
            clone.HasSnoopMode = HasSnoopMode;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a Set request from the current Get Response.
        /// </summary>
        /// <returns>Set request</returns>
        public SetOnuIgmpSnoopingParametersRequest ToSetRequest()
        {
            // The Set request gets both optional values with their HasFwdMode and HasSnoopMode
            // flags, so presence in the request follows this reply.
            SetOnuIgmpSnoopingParametersRequest request = new SetOnuIgmpSnoopingParametersRequest();
            request.Onu = Onu.Clone();
            request.RobustnessCount = RobustnessCount;
            request.LastMemberQueryCount = LastMemberQueryCount;
            request.PortCfg = PortCfg.Clone();
            request.FwdMode = FwdMode;
            request.HasFwdMode = HasFwdMode;
            request.SnoopMode = SnoopMode;
            request.HasSnoopMode = HasSnoopMode;
            return request;
        }


        #endregion Methods
    }

    #region Descriptors

    /// <summary>
    /// Describes the Get ONU IGMP Snooping Parameters message
    /// </summary>
    class GetOnuIgmpSnoopingParametersDescriptor : MessageDescriptor
    {

        public GetOnuIgmpSnoopingParametersDescriptor() :
            base(typeof(GetOnuIgmpSnoopingParametersRequest), 
                typeof(GetOnuIgmpSnoopingParametersResponse), 
                0x89,
                "GetOnuIgmpSnoopingParameters",
                "Get ONU IGMP Snooping Parameters",
                "ONU IGMP Snooping configuration",
                Categories.Igmp)
        {
        }


        /// <summary>
        /// Gets the set of converters to create related Requests from this message type.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Converts a Get request into a Set response (ID 0x8a) through the request's
                // ToSetResponse.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIgmpSnoopingParametersRequest, SetOnuIgmpSnoopingParametersResponse>(
                        "Set ONU IGMP Snooping Parameters Response", 
                        0x8a, 
                        delegate (GetOnuIgmpSnoopingParametersRequest source)
                        {
                            return source.ToSetResponse();
                        })
                    , };
            }
        }
        /// <summary>
        /// Gets the set of converters to create related Responses from this message type.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts this Get response into a Set request (ID 0x8a) through ToSetRequest, so
                // tools can send back edited settings.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIgmpSnoopingParametersResponse, SetOnuIgmpSnoopingParametersRequest>(
                        "Set ONU IGMP Snooping Parameters Request", 
                        0x8a, 
                        delegate (GetOnuIgmpSnoopingParametersResponse source)
                        {
                            return source.ToSetRequest();
                        })
                    , };
            }
        }
        /// <summary>
        /// Gets the all Fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fields are listed in wire order, with PortCfgCount before PortCfg, matching Pack and
            // Unpack.
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor(), 
            };
        }

        /// <summary>
        /// Gets the ID Fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only field that identifies the target, and it appears in both the request
            // and the response.
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), 
            };
        }
        /// <summary>
        /// Gets the Request Fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), 
            };
        }
        /// <summary>
        /// Gets the Response Fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(), 
                new GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor(), 
            };
        }

    }

    /// <summary>
    /// Serves both the request and the response type, because Onu is the shared identifier field.
    /// </summary>
    internal class GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor :
        FieldDescriptor<Utilities.MacAddress, 
                          GetOnuIgmpSnoopingParametersRequestBase, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "Target ONU")
        {
        }
        /// <summary>
        /// Gets the value of the Onu property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the Onu field</returns>
        public override Utilities.MacAddress GetValue(GetOnuIgmpSnoopingParametersRequestBase message)
        {
            return message.Onu;
        }
        /// <summary>
        /// Sets the value of the Onu property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersRequestBase message, Utilities.MacAddress value)
        {
            message.Onu = value;
        }
        /// <summary>
        /// Gets the value of the Onu property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the Onu field</returns>
        public override Utilities.MacAddress GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.Onu;
        }
        /// <summary>
        /// Sets the value of the Onu property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, Utilities.MacAddress value)
        {
            message.Onu = value;
        }
    }

    internal class GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor :
        FieldDescriptor<byte, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor()
            : base("RobustnessCount", "Robustness Count", "Robustness count")
        {
        }

        /// <summary>
        /// Gets the value of the RobustnessCount property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the RobustnessCount field</returns>
        public override byte GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.RobustnessCount;
        }
        /// <summary>
        /// Sets the value of the RobustnessCount property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, byte value)
        {
            message.RobustnessCount = value;
        }
    }

    internal class GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor :
        FieldDescriptor<byte, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor()
            : base("LastMemberQueryCount", "Last Member Query Count", "Last member query count")
        {
        }

        /// <summary>
        /// Gets the value of the LastMemberQueryCount property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the LastMemberQueryCount field</returns>
        public override byte GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.LastMemberQueryCount;
        }
        /// <summary>
        /// Sets the value of the LastMemberQueryCount property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, byte value)
        {
            message.LastMemberQueryCount = value;
        }
    }

    /// <summary>
    /// Read-only: the count is derived from PortCfg and written only by Pack, so tools change it by
    /// editing the list.
    /// </summary>
    internal class GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor :
        FieldDescriptor<byte, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor()
            : base("PortCfgCount", "Port Cfg Count", "Number of elements in Port Cfg")
        {
        }

        /// <summary>
        /// Gets a value indicating whether the field can be changed by the API user
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                // No SetValue is defined, matching this read-only flag.
                return false;
            }
        }
        /// <summary>
        /// Gets the value of the PortCfgCount property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the PortCfgCount field</returns>
        public override byte GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.PortCfgCount;
        }
    }

    internal class GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor :
        FieldDescriptor<BoundedList<OnuIgmpSnoopingPortCfg>, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor()
            : base("PortCfg", "Port Cfg", "Per-port snooping configuration")
        {
        }

        /// <summary>
        /// Gets the list field info of the field
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // The list info gives 8 as the upper bound, matching the BoundedList built in the
            // constructor, and ties the list to its count field so tools show them together.
            return new ListFieldInfo<OnuIgmpSnoopingPortCfg>(null, 8, 
                new GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor());
        }
        /// <summary>
        /// Gets the value of the PortCfg property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the PortCfg field</returns>
        public override BoundedList<OnuIgmpSnoopingPortCfg> GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.PortCfg;
        }
        /// <summary>
        /// Sets the value of the PortCfg property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, BoundedList<OnuIgmpSnoopingPortCfg> value)
        {
            message.PortCfg = value;
        }
    }

    internal class GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor :
        FieldDescriptor<OnuIgmpFwdWays, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor()
            : base("FwdMode", "Fwd Mode", "IGMP group forwarding qualifier bitmap")
        {
        }

        /// <summary>
        /// Gets the options of the field
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                // Marked optional to match the HasFwdMode flag; GetHasValue and SetHasValue below
                // map to that flag.
                return FieldOptions.IsOptional;
            }
        }
        /// <summary>
        /// Gets the value of the FwdMode property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the FwdMode field</returns>
        public override OnuIgmpFwdWays GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.FwdMode;
        }
        /// <summary>
        /// Sets the value of the FwdMode property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, OnuIgmpFwdWays value)
        {
            message.FwdMode = value;
        }
        /// <summary>
        /// Gets whether this field is active
        /// </summary>
        /// <param name="message">Message to get from</param>
        /// <returns>True if the field includes data in the message</returns>
        public override bool GetHasValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.HasFwdMode;
        }

        /// <summary>
        /// Sets whether this field is active
        /// </summary>
        /// <param name="message">Message to set</param>
        /// <param name="hasValue">True if the field includes data in the message</param>
        public override void SetHasValue(GetOnuIgmpSnoopingParametersResponseBase message, bool hasValue)
        {
            message.HasFwdMode = hasValue;
        }
    }

    internal class GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor :
        FieldDescriptor<OnuIgmpSnoopingOpt, 
                          GetOnuIgmpSnoopingParametersResponseBase>
    {
        /// <summary>
        /// Constructs a GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor
        /// </summary>
        public GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor()
            : base("SnoopMode", "Snoop Mode", "Options bitmap")
        {
        }

        /// <summary>
        /// Gets the options of the field
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                // Marked optional to match the HasSnoopMode flag, which Unpack sets from whether a
                // trailing byte is present.
                return FieldOptions.IsOptional;
            }
        }
        /// <summary>
        /// Gets the value of the SnoopMode property in a message
        /// </summary>
        /// <param name="message">Parent to retrieve</param>
        /// <returns>Value of the SnoopMode field</returns>
        public override OnuIgmpSnoopingOpt GetValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.SnoopMode;
        }
        /// <summary>
        /// Sets the value of the SnoopMode property in a message
        /// </summary>
        /// <param name="message">Parent to set</param>
        /// <param name="value">New value for the field</param>
        public override void SetValue(GetOnuIgmpSnoopingParametersResponseBase message, OnuIgmpSnoopingOpt value)
        {
            message.SnoopMode = value;
        }
        /// <summary>
        /// Gets whether this field is active
        /// </summary>
        /// <param name="message">Message to get from</param>
        /// <returns>True if the field includes data in the message</returns>
        public override bool GetHasValue(GetOnuIgmpSnoopingParametersResponseBase message)
        {
            return message.HasSnoopMode;
        }

        /// <summary>
        /// Sets whether this field is active
        /// </summary>
        /// <param name="message">Message to set</param>
        /// <param name="hasValue">True if the field includes data in the message</param>
        public override void SetHasValue(GetOnuIgmpSnoopingParametersResponseBase message, bool hasValue)
        {
            message.HasSnoopMode = hasValue;
        }
    }
    #endregion
}
