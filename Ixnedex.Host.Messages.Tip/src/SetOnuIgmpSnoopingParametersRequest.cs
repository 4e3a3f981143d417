using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Set/get ONU IGMP in snooping parameters.
    /// Includes Snooping qualifiers and forwarding mode.
    /// </summary>
    public sealed class SetOnuIgmpSnoopingParametersRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetOnuIgmpSnoopingParametersRequest>
    {
        #region IMessagePart Members

        /// <summary>
        /// The request, the response and the descriptor all use ID 138; changing one without the
        /// others breaks pairing of replies with requests.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return (ushort)138; }
        }

        #endregion
        /// <summary>
        /// Send SetOnuIgmpSnoopingParametersRequest command
        /// </summary>
        /// <param name="olt">OLT you're sending to</param>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpSnoopingParametersResponse()));
        }

        /// <summary>
        /// Send SetOnuIgmpSnoopingParametersRequest command
        /// </summary>
        /// <param name="olt">OLT you're sending to.</param>
        /// <param name="timeout">Timeout value as a TimeSpan.</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpSnoopingParametersResponse(), timeout));
        }

        /// <summary>
        /// Send SetOnuIgmpSnoopingParametersRequest command
        /// </summary>
        /// <param name="olt">OLT you're sending to.</param>
        /// <param name="timeoutMs">Timeout value in milliseconds.</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOnuIgmpSnoopingParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Returning results of SetOnuIgmpSnoopingParametersRequest
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// A successful reply must name the same ONU as the request; any other ONU raises
            /// IDFieldMismatchException here, so a caller never gets a result that belongs to
            /// another unit.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A failed send is not checked, because Request and Response may then be null.
                if (IsSuccess
                    && !Request.Onu.Equals(Response.Onu))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                }
            }

            /// <summary>
            /// Returned request (returns null if send result was false)
            /// </summary>
            public new SetOnuIgmpSnoopingParametersRequest Request
            {
                get { return (SetOnuIgmpSnoopingParametersRequest)base.Request; }
            }

            /// <summary>
            /// Returned response (returns null if send result was false)
            /// </summary>
            public new SetOnuIgmpSnoopingParametersResponse Response
            {
                get { return (SetOnuIgmpSnoopingParametersResponse)base.Response; }
            }
        }

        private MacAddress onu;
        private byte robustnessCount;
        private byte lastMemberQueryCount;
        /// <summary>
        /// The list size is set once in the constructor, and the PortCfg setter only accepts lists
        /// with the same bounds, so the 8-entry limit always holds.
        /// </summary>
        private BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
        private OnuIgmpFwdWays fwdMode;
        private OnuIgmpSnoopingOpt snoopMode;
        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return onu;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                onu = value;
            }
        }

        /// <summary>
        /// Robustness count
        /// </summary>
        public byte RobustnessCount
        {
            get
            {
                return robustnessCount;
            }
            set
            {
                robustnessCount = value;
            }
        }

        /// <summary>
        /// Last member query count
        /// </summary>
        public byte LastMemberQueryCount
        {
            get
            {
                return lastMemberQueryCount;
            }
            set
            {
                lastMemberQueryCount = value;
            }
        }

        /// <summary>
        /// Number of elements in Port Cfg
        /// </summary>
        public byte PortCfgCount
        {
            // On the wire the entry count is a single byte; the list bound of 8 keeps it well
            // inside 0 to 255.
            get { return (byte)PortCfg.Count; }
        }
        /// <summary>
        /// Per-port snooping configuration
        /// </summary>
        public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg
        {
            get
            {
                return portCfg;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A list with other bounds is rejected, so a tool cannot swap in a list that
                // allows more entries than the packed count field or the receiver expects.
                if (value.MinimumEntries != portCfg.MinimumEntries
                    || value.MaximumEntries != portCfg.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                portCfg = value;
            }
        }

        /// <summary>
        /// IGMP group forwarding qualifier bitmap
        /// </summary>
        public OnuIgmpFwdWays FwdMode
        {
            get
            {
                return fwdMode;
            }
            set
            {
                fwdMode = value;
            }
        }

        /// <summary>
        /// Options bitmap
        /// </summary>
        public OnuIgmpSnoopingOpt SnoopMode
        {
            get
            {
                return snoopMode;
            }
            set
            {
                snoopMode = value;
            }
        }


        #region IEquatable<SetOnuIgmpSnoopingParametersRequest> Members

        /// <summary>
        /// Determines equality between two SetOnuIgmpSnoopingParametersRequest objects.
        /// </summary>
        /// <param name="other">The object to compare against.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(SetOnuIgmpSnoopingParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // PortCfg is compared entry by entry, not by reference, so two requests built apart
            // with the same ports are equal.
            return (Onu.Equals(other.Onu)
                && RobustnessCount.Equals(other.RobustnessCount)
                && LastMemberQueryCount.Equals(other.LastMemberQueryCount)
                && PortCfg.EntriesEqual(other.PortCfg)
                && FwdMode.Equals(other.FwdMode)
                && SnoopMode.Equals(other.SnoopMode));
        }

        #endregion

        #region BasePackable overrides

        /// <summary>
        /// Packs the object to a C-Style byte array.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write the C-Style byte array to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order here must match Unpack and GetByteLength exactly: ONU, robustness,
            // last-member count, port count, ports, a 2-byte forwarding mode and a 1-byte option
            // mode.
            Onu.Pack(writer);
            writer.Write(RobustnessCount);
            writer.Write(LastMemberQueryCount);
            // The count is written before the entries so the reader knows how many port records
            // follow; an empty list writes 0 and no records.
            writer.Write(PortCfgCount);
            for (int i = 0; i < PortCfg.Count; i++)
            {
                PortCfg[i].Pack(writer);
            }
            // FwdMode is narrowed to 16 bits and SnoopMode to 8 bits; flag values outside those
            // widths would be lost on the wire.
            writer.Write((UInt16)FwdMode);
            writer.Write((byte)SnoopMode);
        }

        /// <summary>
        /// Unpacks the object from a C-Style byte array.
        /// </summary>
        /// <param name="reader">The BinaryReader to read the C-Style byte array from.</param>
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            RobustnessCount = reader.ReadByte();
            LastMemberQueryCount = reader.ReadByte();
            // The count is read before the list is filled because it decides how many port records
            // to read next.
            byte portCfgCount = reader.ReadByte();
            // Clear comes first so that unpacking into a used object does not add to entries left
            // from earlier.
            PortCfg.Clear();
            // A count above the list's maximum of 8 can make Add fail partway, leaving the reader
            // in the middle of the message.
            while (PortCfg.Count < portCfgCount)
            {
                OnuIgmpSnoopingPortCfg thePortCfg = new OnuIgmpSnoopingPortCfg();
                thePortCfg.Unpack(reader);
                PortCfg.Add(thePortCfg);
            }
            FwdMode = (OnuIgmpFwdWays)reader.ReadUInt16();
            SnoopMode = (OnuIgmpSnoopingOpt)reader.ReadByte();
        }

        /// <summary>
        /// Get length as packed C-Style byte array.
        /// </summary>
        /// <returns>The length of the packed C-Style byte array.</returns>
        public int GetByteLength()
        {
            // Must match Pack byte for byte. Example: with 2 ports of n bytes each, the length is
            // 6 + 3 + 2n + 2 + 1 = 12 + 2n.
            int length = 0;
            // Six bytes for the ONU MAC address.
            length += 6;
            length += sizeof(byte);
            length += sizeof(byte);
            length += sizeof(byte);
            for (int i = 0; i < PortCfg.Count; i++)
            {
                length += PortCfg[i].GetByteLength();
            }
            length += sizeof(UInt16);
            length += sizeof(byte);
            return length;
        }

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SetOnuIgmpSnoopingParametersRequest()
            :
            base()
        {
            onu = new MacAddress();
            robustnessCount = 0;
            lastMemberQueryCount = 0;
            // Minimum -1 and maximum 8: the list may be empty and holds at most 8 ports; later
            // PortCfg assignments must use these same bounds.
            portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1, 8);
            fwdMode = OnuIgmpFwdWays.None;
            snoopMode = OnuIgmpSnoopingOpt.None;
        }

        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A new instance cloned from this instance.</returns>
        public SetOnuIgmpSnoopingParametersRequest Clone()
        {
            SetOnuIgmpSnoopingParametersRequest clone = new SetOnuIgmpSnoopingParametersRequest();
            // The ONU and port list are cloned rather than shared, so editing the clone leaves
            // this instance unchanged.
            clone.Onu = Onu.Clone();
            clone.RobustnessCount = RobustnessCount;
            clone.LastMemberQueryCount = LastMemberQueryCount;
            clone.PortCfg = PortCfg.Clone();
            clone.FwdMode = FwdMode;
            clone.SnoopMode = SnoopMode;
            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Response Conversion

        /// <summary>
        /// Convert this Request to a corresponding Response.
        /// </summary>
        /// <returns>The Response.</returns>
        public GetOnuIgmpSnoopingParametersResponse ToGetResponse()
        {
            // The get response uses the same fields as this set request, so a set can be turned
            // into the reply a get for the same ONU would return.
            GetOnuIgmpSnoopingParametersResponse converted = new GetOnuIgmpSnoopingParametersResponse();
            converted.Onu = Onu.Clone();
            converted.RobustnessCount = RobustnessCount;
            converted.LastMemberQueryCount = LastMemberQueryCount;
            converted.PortCfg = PortCfg.Clone();
            converted.FwdMode = FwdMode;
            converted.SnoopMode = SnoopMode;
            return converted;
        }

        #endregion
    }
}
