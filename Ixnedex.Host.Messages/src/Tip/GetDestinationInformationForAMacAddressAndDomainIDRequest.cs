/*
 * Builds and sends the request that names a MAC address and a domain ID, under message ID 645. Its
 * two fields have change notification, equality and an 8-byte wire form: six MAC bytes followed by
 * a 16-bit domain ID. Each TrySend overload pairs this request with a fresh response object in
 * OltCommunication.Send and wraps the outcome in the nested SendResult. SendResult checks that a
 * successful reply echoes both ID fields, and Send also raises any error held in the result.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDestinationInformationForAMacAddressAndDomainIDRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDestinationInformationForAMacAddressAndDomainIDRequest>
    {
        public GetDestinationInformationForAMacAddressAndDomainIDRequest()
        {
            // Defaults are a new MacAddress and domain 0, so Mac is non-null before any
            // assignment.
            mac = new MacAddress();
            domainID = (UInt16)0;
        }

        public GetDestinationInformationForAMacAddressAndDomainIDRequest(MacAddress mac, UInt16 domainID)
            : this()
        {
            // Assigned through the setters, so a null mac throws ArgumentNullException, and a
            // domainID of 0 matches the default and raises no event.
            this.Mac = mac;
            this.DomainID = domainID;
        }

        #region Properties
        private MacAddress mac;
        public MacAddress Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                // Compared with MacAddress's == operator; a match returns early with no
                // PropertyChanged, and otherwise null is refused before the field changes.
                if (value == this.Mac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.mac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }

        private UInt16 domainID;
        public UInt16 DomainID
        {
            get
            {
                return this.domainID;
            }
            set
            {
                if (value == this.DomainID)
                {
                    return;
                }

                this.domainID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }

        /// <summary>
        /// Explicit implementation; the response and the descriptor use the same 645.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)645; }
        }
        #endregion

        #region Send Method Overloads
        /// <summary>
        /// Can still throw IDFieldMismatchException from the SendResult constructor, even though it
        /// skips ThrowErrorExceptions.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressAndDomainIDResponse()));
        }

        /// <summary>
        /// TrySend followed by ThrowErrorExceptions; the TimeSpan and millisecond overloads below
        /// follow the same pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressAndDomainIDResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDestinationInformationForAMacAddressAndDomainIDResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region IEquatable<Local> Members
        public bool Equals(GetDestinationInformationForAMacAddressAndDomainIDRequest other)
        {
            if ((object)other == null) return false;

            // Mac is compared with Equals and DomainID by value; the first differing field returns
            // false.
            if (!this.Mac.Equals(other.Mac)) return false;
            if (!this.DomainID.Equals(other.DomainID)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            this.Mac.Pack(writer);
            // Written as a UInt16, which BinaryWriter stores as 2 little-endian bytes, straight
            // after the MAC.
            writer.Write((UInt16)this.DomainID);
        }

        /// <summary>
        /// Reads fields in the order Pack writes them. Mac is filled in place, while DomainID goes
        /// through its setter and raises PropertyChanged only when the value changes. Each failure
        /// is rethrown as a MessageUnpackException naming just the field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
            try
            {
                this.DomainID = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainID");
            }
        }
        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Fixed counts: 6 bytes for the MAC and 2 for the domain ID, 8 bytes in all.
            byteLength += 6; // Mac
            byteLength += 2; // DomainID
            return byteLength;
        }
        #endregion

        #region ICloneable<Local> Members
        public GetDestinationInformationForAMacAddressAndDomainIDRequest Clone()
        {
            var obj = new GetDestinationInformationForAMacAddressAndDomainIDRequest();

            // Mac is copied with its Clone method; DomainID is a value type, so plain assignment
            // copies it.
            obj.Mac = this.Mac.Clone();
            obj.DomainID = this.DomainID;

            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region SendResult Class
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Mac is checked before DomainID, so when both differ only the Mac mismatch is
                // reported. For example, sending domain 3 and getting domain 4 back with the same
                // MAC throws IDFieldMismatchException saying the value was 3 and is now 4.
                if (this.IsSuccess)
                {

                    if (!this.Request.Mac.Equals(this.Response.Mac))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Mac value was {0}, is now {1}", this.Request.Mac, this.Response.Mac));
                    }            
                    if (!this.Request.DomainID.Equals(this.Response.DomainID))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainID value was {0}, is now {1}", this.Request.DomainID, this.Response.DomainID));
                    }            
                }
            }
        

            /// <summary>
            /// The cast expects the request object that TrySend passed to OltCommunication.Send;
            /// another type would throw InvalidCastException.
            /// </summary>
            public new GetDestinationInformationForAMacAddressAndDomainIDRequest Request
            {
                get
                {
                    return (GetDestinationInformationForAMacAddressAndDomainIDRequest)base.Request;
                }
            }

            public new GetDestinationInformationForAMacAddressAndDomainIDResponse Response
            {
                get
                {
                    return (GetDestinationInformationForAMacAddressAndDomainIDResponse)base.Response;
                }
            }
        }
        #endregion
    }
}
