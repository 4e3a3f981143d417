/*
 * Defines message 168, a request with no payload that asks the OLT for a version number and a CRC
 * for each of five firmware loads (boot, personality, two app loads and diagnostic), and the
 * response that carries them. The descriptor registers the request/response pair with ID 168,
 * offers no converters, and supplies ten field descriptors that let generic code read and write
 * each response value by name, displayed in hex. The request's TrySend overloads pass the request
 * and a new response object to OltCommunication.Send and wrap the outcome in a typed SendResult;
 * the Send overloads also call ThrowErrorExceptions. The response serialises its ten values in one
 * fixed order, alternating a 2-byte version and a 4-byte CRC, and Pack, Unpack, GetByteLength,
 * Equals and Clone all walk the values in that same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Framework metadata for message 168; generic tooling learns the request and response types,
    /// display text, category and field list from here rather than from the message classes.
    /// </summary>
    internal class GetOltLoadInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The 168 passed here is the same value both message classes return from
        /// IMessagePart.MessageID.
        /// </summary>
        public GetOltLoadInformationDescriptor()
            : base(typeof(GetOltLoadInformationRequest),
                   typeof(GetOltLoadInformationResponse), 168,
                   "GetOltLoadInformation", "Get OLT Load Information",
                   "Gathers information about the firmware loads on the OLT",
                   Categories.OltManagement)
        {
        }

        /// <summary>
        /// An empty array means this message offers no conversion into any other message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Empty as well, so a response of this message cannot be turned into another message
        /// either.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances. The order matches the order in which Pack
        /// writes the response values.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOltLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOltLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagCrcFieldDescriptor(),
            };
        }

        /// <summary>
        /// Identical to GetAllFields because the request has no fields of its own; ID and request
        /// field lists are not overridden here and are left to the base class.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOltLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOltLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagCrcFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Carries no data: its body is zero bytes and every instance is interchangeable, so it only
    /// serves to ask the OLT for the load information.
    /// </summary>
    public class GetOltLoadInformationRequest :
        PackableNotifyBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOltLoadInformationRequest>
    {
        public GetOltLoadInformationRequest()
        {
        }

        /// <summary>
        /// Implemented explicitly, so the ID is only visible through the IMessagePart interface.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 168; }
        }

        /// <summary>
        /// Typed wrapper over the generic send result so callers get this message's request and
        /// response without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            /// <summary>
            /// Hides the untyped base property. The cast throws InvalidCastException if the base
            /// result holds a different request type.
            /// </summary>
            public new GetOltLoadInformationRequest Request
            {
                get { return (GetOltLoadInformationRequest)base.Request; }
            }
            /// <summary>
            /// Same narrowing for the response; the TrySend overloads always hand Send a
            /// GetOltLoadInformationResponse.
            /// </summary>
            public new GetOltLoadInformationResponse Response
            {
                get { return (GetOltLoadInformationResponse)base.Response; }
            }
        }

        /// <summary>
        /// Error results are returned, not thrown; the caller inspects the SendResult. Each send
        /// gets its own new response instance, so results of separate sends share no response
        /// object.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this,
                new GetOltLoadInformationResponse()));
        }
        
        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions turns an error result into an exception, so a
        /// returned result has passed that check.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            Send(OltCommunication olt)
        {
            GetOltLoadInformationRequest.SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Passes the TimeSpan straight to OltCommunication.Send; otherwise identical to the
        /// overload without a timeout.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
                new GetOltLoadInformationResponse(), timeout));
        }

        /// <summary>
        /// Throwing form of the TimeSpan overload.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            Send(OltCommunication olt, TimeSpan timeout)
        {
            GetOltLoadInformationRequest.SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Timeout given in milliseconds as an int, passed through unchanged.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
                new GetOltLoadInformationResponse(), timeoutMs));
        }

        /// <summary>
        /// Throwing form of the millisecond overload.
        /// </summary>
        public GetOltLoadInformationRequest.SendResult
            Send(OltCommunication olt, int timeoutMs)
        {
            GetOltLoadInformationRequest.SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// With no fields to compare, any non-null request equals any other.
        /// </summary>
        public bool Equals(GetOltLoadInformationRequest other)
        {
            if (other == null) return false;
            return true;
        }

        #region IPackable

        /// <summary>
        /// Writes nothing; the request body is empty, which matches GetByteLength returning 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and leaves the stream position where it was.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Zero, consistent with Pack and Unpack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            return length;
        }

        /// <summary>
        /// Nothing to copy, so a new instance is a complete clone.
        /// </summary>
        public GetOltLoadInformationRequest Clone()
        {
            GetOltLoadInformationRequest clone =
                new GetOltLoadInformationRequest();
            return clone;
        }

        /// <summary>
        /// Explicit ICloneable form that returns the typed clone as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Holds the ten load values read from the OLT; every setter raises PropertyChanged, so bound
    /// views refresh when Unpack fills it.
    /// </summary>
    public class GetOltLoadInformationResponse :
        PackableNotifyBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOltLoadInformationResponse>
    {
        /// <summary>
        /// All ten values start at zero, so an unfilled response packs as 30 zero bytes.
        /// </summary>
        public GetOltLoadInformationResponse()
        {
            bootVer = 0;
            bootCrc = 0;
            persVer = 0;
            persCrc = 0;
            app0Ver = 0;
            app0Crc = 0;
            app1Ver = 0;
            app1Crc = 0;
            diagVer = 0;
            diagCrc = 0;
        }

        /// <summary>
        /// Must report the same 168 as the request so the pair is recognised as one message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 168; }
        }

        #region Fields

        /// <summary>
        /// Versions are UInt16 (2 bytes each) and CRCs UInt32 (4 bytes each); these widths fix the
        /// wire size and the ReadUInt16/ReadUInt32 calls in Unpack.
        /// </summary>
        UInt16 bootVer;
        UInt32 bootCrc;
        UInt16 persVer;
        UInt32 persCrc;
        UInt16 app0Ver;
        UInt32 app0Crc;
        UInt16 app1Ver;
        UInt32 app1Crc;
        UInt16 diagVer;
        UInt32 diagCrc;

        #endregion

        #region Properties

        /// <summary>
        /// Each setter below skips work when the value is unchanged, so PropertyChanged fires only
        /// on real changes; the name string passed must match the property name for name-based
        /// listeners.
        /// </summary>
        public UInt16 BootVer
        {
            get { return bootVer; }
            set
            {
                if (value == BootVer) return;
                bootVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BootVer"));
            }
        }

        /// <summary>
        /// A 4-byte value; changing its type would also change Pack, Unpack, GetByteLength and the
        /// descriptor's generic argument.
        /// </summary>
        public UInt32 BootCrc
        {
            get { return bootCrc; }
            set
            {
                if (value == BootCrc) return;
                bootCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BootCrc"));
            }
        }

        public UInt16 PersVer
        {
            get { return persVer; }
            set
            {
                if (value == PersVer) return;
                persVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PersVer"));
            }
        }

        public UInt32 PersCrc
        {
            get { return persCrc; }
            set
            {
                if (value == PersCrc) return;
                persCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PersCrc"));
            }
        }

        public UInt16 App0Ver
        {
            get { return app0Ver; }
            set
            {
                if (value == App0Ver) return;
                app0Ver = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App0Ver"));
            }
        }

        /// <summary>
        /// Same change-check and notification pattern as the other properties.
        /// </summary>
        public UInt32 App0Crc
        {
            get { return app0Crc; }
            set
            {
                if (value == App0Crc) return;
                app0Crc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App0Crc"));
            }
        }

        public UInt16 App1Ver
        {
            get { return app1Ver; }
            set
            {
                if (value == App1Ver) return;
                app1Ver = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App1Ver"));
            }
        }

        public UInt32 App1Crc
        {
            get { return app1Crc; }
            set
            {
                if (value == App1Crc) return;
                app1Crc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App1Crc"));
            }
        }

        public UInt16 DiagVer
        {
            get { return diagVer; }
            set
            {
                if (value == DiagVer) return;
                diagVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagVer"));
            }
        }

        /// <summary>
        /// Last value in the wire order, so it is the last written by Pack and the last read by
        /// Unpack.
        /// </summary>
        public UInt32 DiagCrc
        {
            get { return diagCrc; }
            set
            {
                if (value == DiagCrc) return;
                diagCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagCrc"));
            }
        }

        #endregion

        #region IEquatable

        /// <summary>
        /// Compares all ten values in wire order and returns false at the first difference; null
        /// yields false.
        /// </summary>
        public bool Equals(GetOltLoadInformationResponse other)
        {
            if (other == null) return false;
            if (!BootVer.Equals(other.BootVer)) return false;
            if (!BootCrc.Equals(other.BootCrc)) return false;
            if (!PersVer.Equals(other.PersVer)) return false;
            if (!PersCrc.Equals(other.PersCrc)) return false;
            if (!App0Ver.Equals(other.App0Ver)) return false;
            if (!App0Crc.Equals(other.App0Crc)) return false;
            if (!App1Ver.Equals(other.App1Ver)) return false;
            if (!App1Crc.Equals(other.App1Crc)) return false;
            if (!DiagVer.Equals(other.DiagVer)) return false;
            if (!DiagCrc.Equals(other.DiagCrc)) return false;
            return true;
        }

        #endregion

        #region IPackable

        /// <summary>
        /// BinaryWriter writes little-endian. Byte offsets: BootVer 0, BootCrc 2, PersVer 6,
        /// PersCrc 8, App0Ver 12, App0Crc 14, App1Ver 18, App1Crc 20, DiagVer 24, DiagCrc 26,
        /// ending at 30.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(BootVer);
            writer.Write(BootCrc);
            writer.Write(PersVer);
            writer.Write(PersCrc);
            writer.Write(App0Ver);
            writer.Write(App0Crc);
            writer.Write(App1Ver);
            writer.Write(App1Crc);
            writer.Write(DiagVer);
            writer.Write(DiagCrc);
        }

        /// <summary>
        /// Each read has its own try so the MessageUnpackException names the field that failed.
        /// Values read before the failure keep their new values and later ones keep their old
        /// values. Example: a 20-byte body reads BootVer through App1Ver (bytes 0–19), then App1Crc
        /// needs bytes 20–23 and fails, so the exception names App1Crc.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { BootVer = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("BootVer"); }
            try { BootCrc = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("BootCrc"); }
            try { PersVer = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("PersVer"); }
            try { PersCrc = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("PersCrc"); }
            try { App0Ver = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("App0Ver"); }
            try { App0Crc = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("App0Crc"); }
            try { App1Ver = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("App1Ver"); }
            try { App1Crc = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("App1Crc"); }
            try { DiagVer = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("DiagVer"); }
            try { DiagCrc = reader.ReadUInt32(); } catch (Exception) { throw new MessageUnpackException("DiagCrc"); }
        }

        /// <summary>
        /// 5 versions × 2 bytes + 5 CRCs × 4 bytes = 30, the same count Pack writes; this sum must
        /// change along with any field that is added or retyped.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += sizeof(UInt16);
            length += sizeof(UInt32);
            length += sizeof(UInt16);
            length += sizeof(UInt32);
            length += sizeof(UInt16);
            length += sizeof(UInt32);
            length += sizeof(UInt16);
            length += sizeof(UInt32);
            length += sizeof(UInt16);
            length += sizeof(UInt32);
            return length;
        }

        /// <summary>
        /// Copies through the property setters. All fields are value types, so the clone shares no
        /// state with the source.
        /// </summary>
        public GetOltLoadInformationResponse Clone()
        {
            GetOltLoadInformationResponse clone =
                new GetOltLoadInformationResponse();
            clone.BootVer = BootVer;
            clone.BootCrc = BootCrc;
            clone.PersVer = PersVer;
            clone.PersCrc = PersCrc;
            clone.App0Ver = App0Ver;
            clone.App0Crc = App0Crc;
            clone.App1Ver = App1Ver;
            clone.App1Crc = App1Crc;
            clone.DiagVer = DiagVer;
            clone.DiagCrc = DiagCrc;
            return clone;
        }

        /// <summary>
        /// Untyped ICloneable entry point that delegates to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// Binds the name "BootVer" to the response property; GetValue and SetValue go through the
    /// property, so a SetValue call raises PropertyChanged.
    /// </summary>
    internal class GetOltLoadInformation_Response_BootVerFieldDescriptor :
        FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_BootVerFieldDescriptor() :
            base("BootVer", "Boot Ver", "Version number of the boot load")
        {
        }

        /// <summary>
        /// Hex display applies to every field of this response, versions as well as CRCs.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.BootVer;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.BootVer = value;
        }
    }
    /// <summary>
    /// Same binding pattern, for the boot CRC as a UInt32.
    /// </summary>
    internal class GetOltLoadInformation_Response_BootCrcFieldDescriptor :
        FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_BootCrcFieldDescriptor() :
            base("BootCrc", "Boot Crc", "CRC of the boot load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.BootCrc;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.BootCrc = value;
        }
    }
    /// <summary>
    /// Personality load version, UInt16.
    /// </summary>
    internal class GetOltLoadInformation_Response_PersVerFieldDescriptor :
        FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_PersVerFieldDescriptor() :
            base("PersVer", "Pers Ver", "Version number of the personality load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.PersVer;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.PersVer = value;
        }
    }
    /// <summary>
    /// Personality load CRC, UInt32.
    /// </summary>
    internal class GetOltLoadInformation_Response_PersCrcFieldDescriptor :
        FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_PersCrcFieldDescriptor() :
            base("PersCrc", "Pers Crc", "CRC of the personality load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.PersCrc;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.PersCrc = value;
        }
    }
    /// <summary>
    /// First app load version.
    /// </summary>
    internal class GetOltLoadInformation_Response_App0VerFieldDescriptor :
        FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App0VerFieldDescriptor() :
            base("App0Ver", "App0 Ver", "Version number of the first app load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App0Ver;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.App0Ver = value;
        }
    }
    /// <summary>
    /// First app load CRC.
    /// </summary>
    internal class GetOltLoadInformation_Response_App0CrcFieldDescriptor :
        FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App0CrcFieldDescriptor() :
            base("App0Crc", "App0 Crc", "CRC of the first app load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App0Crc;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.App0Crc = value;
        }
    }
    /// <summary>
    /// Second app load version.
    /// </summary>
    internal class GetOltLoadInformation_Response_App1VerFieldDescriptor :
        FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App1VerFieldDescriptor() :
            base("App1Ver", "App1 Ver", "Version number of the second app load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App1Ver;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.App1Ver = value;
        }
    }
    /// <summary>
    /// Second app load CRC.
    /// </summary>
    internal class GetOltLoadInformation_Response_App1CrcFieldDescriptor :
        FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App1CrcFieldDescriptor() :
            base("App1Crc", "App1 Crc", "CRC of the second app load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App1Crc;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.App1Crc = value;
        }
    }
    /// <summary>
    /// Diagnostic load version.
    /// </summary>
    internal class GetOltLoadInformation_Response_DiagVerFieldDescriptor :
        FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_DiagVerFieldDescriptor() :
            base("DiagVer", "Diag Ver", "Version number of the diagnostic load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.DiagVer;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.DiagVer = value;
        }
    }
    /// <summary>
    /// Diagnostic load CRC, the last field listed in the descriptor arrays.
    /// </summary>
    internal class GetOltLoadInformation_Response_DiagCrcFieldDescriptor :
        FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_DiagCrcFieldDescriptor() :
            base("DiagCrc", "Diag Crc", "CRC of the diagnostic load")
        {
        }

        public override FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Hex; }
        }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.DiagCrc;
        }
        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.DiagCrc = value;
        }
    }
}
