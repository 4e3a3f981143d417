/*
 * Builds and parses message 169: a request that names one ONU by MAC address, and a response that
 * returns that MAC plus a version and a CRC for each of five loads (boot, personality, two app
 * loads, diagnostic). A caller fills a GetOnuLoadInformationRequest and calls Send or TrySend with
 * an OltCommunication. The result comes back as a SendResult whose Response is a
 * GetOnuLoadInformationResponse, and a successful reply is rejected if its MAC differs from the
 * request's. Both message classes write and read their fields in a fixed order through Pack and
 * Unpack, and GetByteLength must agree with that layout. The descriptor classes expose each field
 * by name, label and hex display mode, and read or write it through the message properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of message 169, whose only payload is the target MAC. The same MessageID
    /// appears on the response and in the descriptor, and all three must stay equal.
    /// </summary>
    public class GetOnuLoadInformationRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetOnuLoadInformationRequest>
    {
        /// <summary>
        /// Never null: the constructor creates a default MacAddress, and the setter either returns
        /// or throws before it could store null.
        /// </summary>
        private MacAddress onuMac;

        /// <summary>
        /// Starts with a default MacAddress so that Pack, Equals and Clone can read OnuMac before a
        /// caller has set it.
        /// </summary>
        public GetOnuLoadInformationRequest()
        {
            this.onuMac = new MacAddress();
        }

        /// <summary>
        /// Chains to the default constructor first, then assigns through the property so the
        /// setter's equality and null checks and its change notification apply to the argument.
        /// </summary>
        public GetOnuLoadInformationRequest(MacAddress onuMac) : this()
        {
            OnuMac = onuMac;
        }

        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            // Assigning a value that compares equal under == returns early without raising
            // PropertyChanged. The null check comes after that comparison, so the field is only
            // ever replaced by a non-null value.
            set
            {
                if (value == this.OnuMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.onuMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Explicit interface member, so it is only visible through IMessagePart. The framework
        /// uses it to match this class to the response and descriptor that carry the same 169.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)169; } }

        /// <summary>
        /// Sends this request with a fresh, empty response instance and wraps whatever olt.Send
        /// returns. No error flags are thrown here, but the SendResult constructor can still throw
        /// IDFieldMismatchException on a successful reply with a different MAC.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse()));
        }

        /// <summary>
        /// Same as TrySend, except that ThrowErrorExceptions is then called on the result, so error
        /// outcomes surface as exceptions and a returned result is one that passed that check.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Overload that passes a TimeSpan timeout through to olt.Send. Otherwise it works like the
        /// parameterless TrySend, including the MAC check in SendResult.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse(), timeout));
        }

        /// <summary>
        /// TimeSpan-timeout counterpart of Send: TrySend with the timeout, then
        /// ThrowErrorExceptions before returning.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Overload taking the timeout in milliseconds as an int, passed straight to olt.Send.
        /// Otherwise identical to the other TrySend overloads.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuLoadInformationResponse(), timeoutMs));
        }

        /// <summary>
        /// Millisecond-timeout counterpart of Send, built on TrySend(olt, timeoutMs) followed by
        /// ThrowErrorExceptions.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Two requests are equal when their MACs are equal by MacAddress.Equals, since the MAC is
        /// the only field. A null argument gives false, and the cast to object keeps the null test
        /// a reference comparison.
        /// </summary>
        public bool Equals(GetOnuLoadInformationRequest other)
        {
            if ((object)other == null)
                return false;

            return this.OnuMac.Equals(other.OnuMac);
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse that adds the ID check and strongly typed Request
        /// and Response accessors.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The MAC is checked only when the send succeeded; on failure the response may not
                // have been filled. Example: request MAC A and reply MAC B throws
                // IDFieldMismatchException with a message showing both values, so a reply meant
                // for another ONU is never returned as a result.
                if (this.IsSuccess)
                {
                    if (!this.Request.OnuMac.Equals(this.Response.OnuMac)) throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }
            /// <summary>
            /// Hides the base Request with a cast. It relies on the base response having been built
            /// from a GetOnuLoadInformationRequest, which the Send paths above guarantee by passing
            /// this.
            /// </summary>
            public new GetOnuLoadInformationRequest Request { get { return (GetOnuLoadInformationRequest)base.Request; } }
            /// <summary>
            /// Hides the base Response with a cast to the concrete response type, which TrySend
            /// supplies as the second argument to olt.Send.
            /// </summary>
            public new GetOnuLoadInformationResponse Response { get { return (GetOnuLoadInformationResponse)base.Response; } }
        }

        #region Member Pack / Unpack
        /// <summary>
        /// The request body is only the MAC's own packed bytes, which GetByteLength counts as 6.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // OnuMac is an IBytePackable class
            this.OnuMac.Pack(writer);

        }

        /// <summary>
        /// Reads the MAC in place into the existing MacAddress object, so no PropertyChanged is
        /// raised for OnuMac. Any exception from the read is replaced by a MessageUnpackException
        /// naming "OnuMac", and the original exception is not carried along.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // OnuMac is an IBytePackable class
                this.OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

        }
        #endregion

        #region Member ByteLength
        /// <summary>
        /// Returns 6, the size counted for the MAC. It has to match the number of bytes
        /// MacAddress.Pack writes, or length-based framing of the request will be off.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            //OnuMac is a fixed size
            length += 6;


            return length;
        }
        #endregion

        #region Clone Members
        /// <summary>
        /// Builds a new request and assigns a clone of the MAC through the setter, so the copy does
        /// not hold this instance's MacAddress reference directly.
        /// </summary>
        public GetOnuLoadInformationRequest Clone()
        {
            GetOnuLoadInformationRequest p = new GetOnuLoadInformationRequest();

            p.OnuMac = this.OnuMac.Clone();

            return p;
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Response half of message 169: the echoed MAC followed by five version/CRC pairs. The
    /// SendResult check compares the echoed MAC against the request's.
    /// </summary>
    public class GetOnuLoadInformationResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOnuLoadInformationResponse>
    {
        /// <summary>
        /// Never null by the same rule as the request: it is created in the constructor, and the
        /// setter refuses to store null.
        /// </summary>
        private MacAddress onuMac;
        /// <summary>
        /// Each load is described by a ushort version and a uint CRC. Both are carried as raw
        /// numbers and never checked or computed here.
        /// </summary>
        private ushort bootVer;
        private uint bootCrc;
        private ushort persVer;
        private uint persCrc;
        private ushort app0Ver;
        private uint app0Crc;
        private ushort app1Ver;
        private uint app1Crc;
        private ushort diagVer;
        private uint diagCrc;

        /// <summary>
        /// Explicitly zeroes every numeric field and creates a default MAC, so a response that has
        /// not yet been unpacked packs to 36 bytes with zeros after the MAC's bytes.
        /// </summary>
        public GetOnuLoadInformationResponse()
        {
            this.onuMac = new MacAddress();
            this.bootVer = 0;
            this.bootCrc = 0;
            this.persVer = 0;
            this.persCrc = 0;
            this.app0Ver = 0;
            this.app0Crc = 0;
            this.app1Ver = 0;
            this.app1Crc = 0;
            this.diagVer = 0;
            this.diagCrc = 0;
        }

        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // The same pattern as the request's OnuMac setter: an equal value returns early
                // without notification, and null is rejected only after that comparison.
                if (value == this.OnuMac)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.onuMac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// This and the remaining numeric properties raise PropertyChanged only when the value
        /// actually changes. Unpack and the field descriptors set values through them, so listeners
        /// see every changed field.
        /// </summary>
        public ushort BootVer
        {
            get { return this.bootVer; }
            set
            {
                if (value == this.BootVer)
                    return;

                this.bootVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BootVer"));
            }
        }

        public uint BootCrc
        {
            get { return this.bootCrc; }
            set
            {
                if (value == this.BootCrc)
                    return;

                this.bootCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BootCrc"));
            }
        }

        public ushort PersVer
        {
            get { return this.persVer; }
            set
            {
                if (value == this.PersVer)
                    return;

                this.persVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PersVer"));
            }
        }

        public uint PersCrc
        {
            get { return this.persCrc; }
            set
            {
                if (value == this.PersCrc)
                    return;

                this.persCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PersCrc"));
            }
        }

        public ushort App0Ver
        {
            get { return this.app0Ver; }
            set
            {
                if (value == this.App0Ver)
                    return;

                this.app0Ver = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App0Ver"));
            }
        }

        public uint App0Crc
        {
            get { return this.app0Crc; }
            set
            {
                if (value == this.App0Crc)
                    return;

                this.app0Crc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App0Crc"));
            }
        }

        public ushort App1Ver
        {
            get { return this.app1Ver; }
            set
            {
                if (value == this.App1Ver)
                    return;

                this.app1Ver = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App1Ver"));
            }
        }

        public uint App1Crc
        {
            get { return this.app1Crc; }
            set
            {
                if (value == this.App1Crc)
                    return;

                this.app1Crc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("App1Crc"));
            }
        }

        public ushort DiagVer
        {
            get { return this.diagVer; }
            set
            {
                if (value == this.DiagVer)
                    return;

                this.diagVer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagVer"));
            }
        }

        public uint DiagCrc
        {
            get { return this.diagCrc; }
            set
            {
                if (value == this.DiagCrc)
                    return;

                this.diagCrc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DiagCrc"));
            }
        }

        /// <summary>
        /// Must equal the request's MessageID and the id in GetOnuLoadInformationDescriptor, or the
        /// pair will not be matched as one message type.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)169; } }

        /// <summary>
        /// Compares the MAC and all ten version and CRC values, stopping at the first field that
        /// differs. A null argument gives false.
        /// </summary>
        public bool Equals(GetOnuLoadInformationResponse other)
        {
            if ((object)other == null)
                return false;

            return this.OnuMac.Equals(other.OnuMac) &&
                this.BootVer.Equals(other.BootVer) &&
                this.BootCrc.Equals(other.BootCrc) &&
                this.PersVer.Equals(other.PersVer) &&
                this.PersCrc.Equals(other.PersCrc) &&
                this.App0Ver.Equals(other.App0Ver) &&
                this.App0Crc.Equals(other.App0Crc) &&
                this.App1Ver.Equals(other.App1Ver) &&
                this.App1Crc.Equals(other.App1Crc) &&
                this.DiagVer.Equals(other.DiagVer) &&
                this.DiagCrc.Equals(other.DiagCrc);
        }

        #region Member Pack / Unpack
        /// <summary>
        /// Wire layout, 36 bytes, little-endian as BinaryWriter always writes: MAC at bytes 0-5,
        /// then BootVer 6-7, BootCrc 8-11, PersVer 12-13, PersCrc 14-17, App0Ver 18-19, App0Crc
        /// 20-23, App1Ver 24-25, App1Crc 26-29, DiagVer 30-31, DiagCrc 32-35. Unpack and
        /// GetByteLength depend on this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {


            // OnuMac is an IBytePackable class
            this.OnuMac.Pack(writer);

            // Each version goes out as a 2-byte ushort and each CRC as a 4-byte uint. Changing a
            // property's type would change the layout.
            writer.Write(this.BootVer);

            writer.Write(this.BootCrc);

            writer.Write(this.PersVer);

            writer.Write(this.PersCrc);

            writer.Write(this.App0Ver);

            writer.Write(this.App0Crc);

            writer.Write(this.App1Ver);

            writer.Write(this.App1Crc);

            writer.Write(this.DiagVer);

            writer.Write(this.DiagCrc);






        }

        /// <summary>
        /// Reads the fields in the same order Pack writes them. Each read has its own try so a
        /// failure names the field where the stream ran out or broke. Fields read before the
        /// failure keep their new values, so the object can be left partly updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            // The MAC is unpacked into the existing MacAddress object rather than through the
            // setter, so no PropertyChanged is raised for it.
            try
            {
                // OnuMac is an IBytePackable class
                this.OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }

            try
            {
                // A stream that ends inside this 2-byte value makes ReadUInt16 throw, which is
                // rethrown as a MessageUnpackException naming "BootVer". The remaining fields are
                // then not read.
                this.BootVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootVer");
            }

            try
            {
                // Each CRC takes 4 bytes. For example, a stream holding only the 6 MAC bytes and 2
                // version bytes fails here and reports "BootCrc".
                this.BootCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootCrc");
            }

            try
            {
                this.PersVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersVer");
            }

            try
            {
                // From here on the pattern repeats per field: read through the property setter,
                // and turn any exception into a MessageUnpackException carrying that field's name.
                this.PersCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersCrc");
            }

            try
            {
                this.App0Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Ver");
            }

            try
            {
                this.App0Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Crc");
            }

            try
            {
                this.App1Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Ver");
            }

            try
            {
                this.App1Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Crc");
            }

            try
            {
                this.DiagVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagVer");
            }

            try
            {
                // The last field ends at byte 35. Nothing checks whether the reader holds more
                // bytes after it, so extra trailing bytes are left unread.
                this.DiagCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagCrc");
            }









        }
        #endregion

        #region Member ByteLength
        /// <summary>
        /// Adds up the same sizes Pack writes: 6 for the MAC plus five pairs of sizeof(ushort) 2
        /// and sizeof(uint) 4, giving 6 + 5 × 6 = 36.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            //OnuMac is a fixed size
            length += 6;



            //bootVer is a fixed size
            length += (int)sizeof(ushort);



            //bootCrc is a fixed size
            length += (int)sizeof(uint);



            //persVer is a fixed size
            length += (int)sizeof(ushort);



            //persCrc is a fixed size
            length += (int)sizeof(uint);



            //app0Ver is a fixed size
            length += (int)sizeof(ushort);



            //app0Crc is a fixed size
            length += (int)sizeof(uint);



            //app1Ver is a fixed size
            length += (int)sizeof(ushort);



            //app1Crc is a fixed size
            length += (int)sizeof(uint);



            //diagVer is a fixed size
            length += (int)sizeof(ushort);



            //diagCrc is a fixed size
            length += (int)sizeof(uint);



            // The total is the same on every call because every field has a fixed size. Any field
            // added to Pack and Unpack must also be counted here.
            return length;
        }
        #endregion

        #region Clone Members
        /// <summary>
        /// Copies every field into a new response through its setters. The MAC is cloned rather
        /// than shared, and the numeric values are plain value types.
        /// </summary>
        public GetOnuLoadInformationResponse Clone()
        {
            GetOnuLoadInformationResponse p = new GetOnuLoadInformationResponse();

            // The new instance starts with a default MAC, so assigning the clone goes through the
            // setter's equality check and may be skipped if the two compare equal.
            p.OnuMac = this.OnuMac.Clone();

            p.BootVer = this.BootVer;

            p.BootCrc = this.BootCrc;

            p.PersVer = this.PersVer;

            p.PersCrc = this.PersCrc;

            p.App0Ver = this.App0Ver;

            p.App0Crc = this.App0Crc;

            p.App1Ver = this.App1Ver;

            p.App1Crc = this.App1Crc;

            p.DiagVer = this.DiagVer;

            p.DiagCrc = this.DiagCrc;


            return p;
        }

        /// <summary>
        /// Explicit ICloneable implementation that returns the typed Clone result as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers message 169 with the framework: the request and response types, display name and
    /// text, a category, and the field descriptors split into ID, request and response groups.
    /// </summary>
    internal class GetOnuLoadInformationDescriptor : MessageDescriptor
    {
        #region Constructor

        /// <summary>
        /// Every value the framework uses to identify and list the message comes from this base
        /// call. The id passed here must match MessageID on both message classes.
        /// </summary>
        public GetOnuLoadInformationDescriptor() :
            base(typeof(GetOnuLoadInformationRequest), typeof(GetOnuLoadInformationResponse), (ushort)169, "GetOnuLoadInformation", "Get ONU Load Information", "Gathers information about the firmware loads on the ONU", Categories.OnuManagement)
        {
        }
        #endregion






        #region Member RequestConverters
        /// <summary>
        /// No request converters; an empty array is returned on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }
        #endregion

        #region Member ResponseConverters
        /// <summary>
        /// No response converters either; a new empty array is returned on each read.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }
        #endregion

        #region Member GetAllFields
        /// <summary>
        /// Lists all eleven fields: the shared MAC ID field first, then the ten response fields in
        /// wire order. New descriptor instances are created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_BootVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_BootCrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_PersVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_PersCrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App0VerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App0CrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App1VerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App1CrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_DiagVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_DiagCrcFieldDescriptor()
            };
        }
        #endregion

        #region Member GetIDFields
        /// <summary>
        /// The MAC is the only ID field, which matches the single field that SendResult compares
        /// between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()
            };
        }
        #endregion

        #region Member GetRequestFields
        /// <summary>
        /// The request carries only the ID field. Its descriptor type works on both the request and
        /// the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()
            };
        }
        #endregion

        #region Member GetResponseFields
        /// <summary>
        /// The response fields repeat the MAC ID field followed by all ten version and CRC
        /// descriptors, the same set and order as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOnuLoadInformation_IDField_OnuMacFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_BootVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_BootCrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_PersVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_PersCrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App0VerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App0CrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App1VerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_App1CrcFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_DiagVerFieldDescriptor()  ,
                new GetOnuLoadInformation_Response_DiagCrcFieldDescriptor()
            };
        }
        #endregion
    }

    #region FieldDescriptor (OnuMac) [IDField]
    /// <summary>
    /// One descriptor that reads and writes OnuMac on either message type, using the
    /// three-type-argument FieldDescriptor base, so the ID field is defined once for both sides.
    /// </summary>
    internal class GetOnuLoadInformation_IDField_OnuMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetOnuLoadInformationRequest, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_IDField_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "ONU to gather information about") { }
        #endregion



        #region Getters and Setters
        public override Utilities.MacAddress GetValue(GetOnuLoadInformationRequest parent) { return parent.OnuMac; }
        /// <summary>
        /// Writes through the request's OnuMac setter, so a null value cannot be stored and a
        /// changed value raises PropertyChanged.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationRequest parent, Utilities.MacAddress value) { parent.OnuMac = value; }




        #endregion


        public override Utilities.MacAddress GetValue(GetOnuLoadInformationResponse parent) { return parent.OnuMac; }
        /// <summary>
        /// Response-side setter. It goes through the same OnuMac property checks as the
        /// request-side one.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, Utilities.MacAddress value) { parent.OnuMac = value; }
    }
    #endregion

    #region FieldDescriptor (BootVer) [ResponseField]
    /// <summary>
    /// Describes BootVer on the response only, since the request has no such field.
    /// </summary>
    internal class GetOnuLoadInformation_Response_BootVerFieldDescriptor : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_BootVerFieldDescriptor() : base("BootVer", "Boot Ver", "Version number of the boot load") { }
        #endregion



        /// <summary>
        /// Asks for the value to be shown in hexadecimal. Every version and CRC descriptor below
        /// returns the same mode.
        /// </summary>
        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override ushort GetValue(GetOnuLoadInformationResponse parent) { return parent.BootVer; }
        /// <summary>
        /// Writes through the BootVer property, so the write only notifies listeners when the value
        /// changes.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value) { parent.BootVer = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (BootCrc) [ResponseField]
    /// <summary>
    /// Describes the 4-byte BootCrc value of the response, read and written through its property.
    /// </summary>
    internal class GetOnuLoadInformation_Response_BootCrcFieldDescriptor : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_BootCrcFieldDescriptor() : base("BootCrc", "Boot Crc", "CRC of the boot load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override uint GetValue(GetOnuLoadInformationResponse parent) { return parent.BootCrc; }
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value) { parent.BootCrc = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (PersVer) [ResponseField]
    /// <summary>
    /// Describes PersVer on the response and uses the same hex display and property access as the
    /// other version fields.
    /// </summary>
    internal class GetOnuLoadInformation_Response_PersVerFieldDescriptor : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_PersVerFieldDescriptor() : base("PersVer", "Pers Ver", "Version number of the personality load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override ushort GetValue(GetOnuLoadInformationResponse parent) { return parent.PersVer; }
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value) { parent.PersVer = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (PersCrc) [ResponseField]
    /// <summary>
    /// Describes PersCrc on the response. Its value type, uint, must match the property and the
    /// 4-byte wire size.
    /// </summary>
    internal class GetOnuLoadInformation_Response_PersCrcFieldDescriptor : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_PersCrcFieldDescriptor() : base("PersCrc", "Pers Crc", "CRC of the personality load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override uint GetValue(GetOnuLoadInformationResponse parent) { return parent.PersCrc; }
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value) { parent.PersCrc = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (App0Ver) [ResponseField]
    /// <summary>
    /// Describes App0Ver, the version of the first app load, on the response.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App0VerFieldDescriptor : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_App0VerFieldDescriptor() : base("App0Ver", "App0 Ver", "Version number of the first app load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override ushort GetValue(GetOnuLoadInformationResponse parent) { return parent.App0Ver; }
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value) { parent.App0Ver = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (App0Crc) [ResponseField]
    /// <summary>
    /// Describes App0Crc on the response and reads and writes it through the property.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App0CrcFieldDescriptor : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_App0CrcFieldDescriptor() : base("App0Crc", "App0 Crc", "CRC of the first app load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override uint GetValue(GetOnuLoadInformationResponse parent) { return parent.App0Crc; }
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value) { parent.App0Crc = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (App1Ver) [ResponseField]
    /// <summary>
    /// Describes App1Ver, the version of the second app load, on the response.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App1VerFieldDescriptor : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_App1VerFieldDescriptor() : base("App1Ver", "App1 Ver", "Version number of the second app load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override ushort GetValue(GetOnuLoadInformationResponse parent) { return parent.App1Ver; }
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value) { parent.App1Ver = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (App1Crc) [ResponseField]
    /// <summary>
    /// Describes App1Crc on the response, as a uint shown in hex.
    /// </summary>
    internal class GetOnuLoadInformation_Response_App1CrcFieldDescriptor : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_App1CrcFieldDescriptor() : base("App1Crc", "App1 Crc", "CRC of the second app load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override uint GetValue(GetOnuLoadInformationResponse parent) { return parent.App1Crc; }
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value) { parent.App1Crc = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (DiagVer) [ResponseField]
    /// <summary>
    /// Describes DiagVer on the response, using the same pattern as the other version descriptors.
    /// </summary>
    internal class GetOnuLoadInformation_Response_DiagVerFieldDescriptor : FieldDescriptor<ushort, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_DiagVerFieldDescriptor() : base("DiagVer", "Diag Ver", "Version number of the diagnostic load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override ushort GetValue(GetOnuLoadInformationResponse parent) { return parent.DiagVer; }
        public override void SetValue(GetOnuLoadInformationResponse parent, ushort value) { parent.DiagVer = value; }




        #endregion


    }
    #endregion

    #region FieldDescriptor (DiagCrc) [ResponseField]
    /// <summary>
    /// Describes DiagCrc, the last field in wire order and the last entry in both field lists
    /// above.
    /// </summary>
    internal class GetOnuLoadInformation_Response_DiagCrcFieldDescriptor : FieldDescriptor<uint, GetOnuLoadInformationResponse>
    {
        #region Constructors
        public GetOnuLoadInformation_Response_DiagCrcFieldDescriptor() : base("DiagCrc", "Diag Crc", "CRC of the diagnostic load") { }
        #endregion



        public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }



        #region Getters and Setters
        public override uint GetValue(GetOnuLoadInformationResponse parent) { return parent.DiagCrc; }
        /// <summary>
        /// Writes through the DiagCrc property, so the write only raises change notification when
        /// the stored value changes.
        /// </summary>
        public override void SetValue(GetOnuLoadInformationResponse parent, uint value) { parent.DiagCrc = value; }




        #endregion


    }
    #endregion
}
