using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{

    /// <summary>
    /// Represents the <see cref="ClearAllAssignedLinkLlidRequest"/> message.
    /// </summary>
    public class ClearAllAssignedLinkLlidRequest
        : PackableNotifyBase
        , IMessageRequest
        , IEquatable<ClearAllAssignedLinkLlidRequest>
    {
        /// <summary>
        /// Names the port whose assigned link IDs are cleared; it is also the ID field checked
        /// against the reply.
        /// </summary>
        private PortLabel oltEponPort;

        public ClearAllAssignedLinkLlidRequest()
        {
            this.oltEponPort = new PortLabel();
        }
        public ClearAllAssignedLinkLlidRequest(
            PortLabel oltEponPort)
            : this()
        {
            // Goes through the setter, so a null port throws here rather than at packing time.
            this.OltEponPort = oltEponPort;
        }

        public PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }

            set
            {
                // Comparison uses the port type's equality operator, so an equal but distinct port
                // is not stored and raises no change event.
                if (value == OltEponPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                return 650;
            }
        }

        #endregion

/// <summary>
/// The response object is created empty and filled by the channel; the SendResult then checks its
/// port against this request.
/// </summary>
public SendResult TrySend(OltCommunication olt)
{
    return new SendResult(olt.Send(this, new ClearAllAssignedLinkLlidResponse()));
}

public SendResult Send(OltCommunication olt)
{
    // Send differs from TrySend only by throwing on any error the result holds.
    var result = TrySend(olt);
    result.ThrowErrorExceptions();
    return result;
}

public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
{
    return new SendResult(olt.Send(this, new ClearAllAssignedLinkLlidResponse(), timeout));
}

public SendResult Send(OltCommunication olt, TimeSpan timeout)
{
    var result = TrySend(olt, timeout);
    result.ThrowErrorExceptions();
    return result;
}

public SendResult TrySend(OltCommunication olt, int timeoutMs)
{
    return new SendResult(olt.Send(this, new ClearAllAssignedLinkLlidResponse(), timeoutMs));
}

public SendResult Send(OltCommunication olt, int timeoutMs)
{
    var result = TrySend(olt, timeoutMs);
    result.ThrowErrorExceptions();
    return result;
}

        #region IEquatable<ClearAllAssignedLinkLlidRequest> Members

        /// <summary>
        /// Determines if the value of the specified instance of <see cref="ClearAllAssignedLinkLlidRequest"/> is equal to this instance.
        /// </summary>
        /// <param name="other"><see cref="ClearAllAssignedLinkLlidRequest"/> to compare with this instance.</param>
        /// <returns>true if the specified instance is equal to this instance; otherwise, false.</returns>
        public bool Equals(ClearAllAssignedLinkLlidRequest other)
        {
            if (other == null) return false;

            // Equality depends only on the port, since that is the message's only field.
            return (OltEponPort.Equals(other.OltEponPort));
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into a <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> that is used to write message to.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Value of 0x{OltSlot:X2} is invalid for slot of OltEponPort.
        /// Valid values are 0-15.;OltEponPort
        /// or
        /// Value of 0x{OltIface:X2} is invalid for interface of OltEponPort.
        /// Valid values are 0-3.;OltEponPort
        /// or
        /// Value of 0x{OltNumber:X2} is invalid for port of OltEponPort.
        /// Valid values are 0-3.;OltEponPort
        /// </exception>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        /// <summary>
        /// Unpack <see cref="IPackable"/> instance from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">Source of packed bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("OltEponPort");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// Byte length.
        /// </returns>
        public virtual int GetByteLength()
        {
            var length = 0;
            // The packed port label always takes 8 bytes, whatever its values.
            length += 8;
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="ClearAllAssignedLinkLlidRequest"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="ClearAllAssignedLinkLlidRequest"/> copy of this instance.</returns>
        public ClearAllAssignedLinkLlidRequest Clone()
        {
            var result = new ClearAllAssignedLinkLlidRequest();
            // Clones the port so the copy and the original never share a mutable label.
            result.OltEponPort = OltEponPort.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #region Message-specific Send Result Class
        /// <summary>
        /// Result of sending a raw message over a communications channel.
        /// </summary>
        public class SendResult
            : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply for a different port is turned into an exception, so callers
                // never act on a reply meant for another request.
                if (IsSuccess && !Request.OltEponPort.Equals(Response.OltEponPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", Request.OltEponPort, Response.OltEponPort));
            }

            public new ClearAllAssignedLinkLlidRequest Request
            {
                get
                {
                    // The cast holds because TrySend always pairs this request type with its own
                    // response type.
                    return (ClearAllAssignedLinkLlidRequest)base.Request;
                }
            }

            public new ClearAllAssignedLinkLlidResponse Response
            {
                get
                {
                    return (ClearAllAssignedLinkLlidResponse)base.Response;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents the <see cref="ClearAllAssignedLinkLlidResponse"/> message.
    /// </summary>
    public class ClearAllAssignedLinkLlidResponse
        : PackableNotifyBase
        , IMessageResponse
        , IEquatable<ClearAllAssignedLinkLlidResponse>
    {
        /// <summary>
        /// The reply repeats the port from the request and carries nothing else.
        /// </summary>
        private PortLabel oltEponPort;

        public ClearAllAssignedLinkLlidResponse()
        {
            this.oltEponPort = new PortLabel();
        }

        public PortLabel OltEponPort
        {
            get
            {
                return this.oltEponPort;
            }

            set
            {
                if (value == OltEponPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                this.oltEponPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
            }
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {
                // Uses the same identifier as the request, so request and reply are matched by
                // message ID plus the port ID field.
                return 650;
            }
        }

        #endregion

        #region IEquatable<ClearAllAssignedLinkLlidResponse> Members

        /// <summary>
        /// Determines if the value of the specified instance of <see cref="ClearAllAssignedLinkLlidResponse"/> is equal to this instance.
        /// </summary>
        /// <param name="other"><see cref="ClearAllAssignedLinkLlidResponse"/> to compare with this instance.</param>
        /// <returns>true if the specified instance is equal to this instance; otherwise, false.</returns>
        public bool Equals(ClearAllAssignedLinkLlidResponse other)
        {
            if (other == null) return false;

            return (OltEponPort.Equals(other.OltEponPort));
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this instance into a <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">
        /// <see cref="BinaryWriter"/> that is used to write message to.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Value of 0x{OltSlot:X2} is invalid for slot of OltEponPort.
        /// Valid values are 0-15.;OltEponPort
        /// or
        /// Value of 0x{OltIface:X2} is invalid for interface of OltEponPort.
        /// Valid values are 0-3.;OltEponPort
        /// or
        /// Value of 0x{OltNumber:X2} is invalid for port of OltEponPort.
        /// Valid values are 0-3.;OltEponPort
        /// </exception>
        public override void Pack(BinaryWriter writer)
        {
            this.OltEponPort.Pack(writer);
        }

        /// <summary>
        /// Unpack <see cref="IPackable"/> instance from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">Source of packed bytes.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.OltEponPort.Unpack(reader);
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("OltEponPort");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        /// <returns>
        /// Byte length.
        /// </returns>
        public virtual int GetByteLength()
        {
            var length = 0;
            // Same fixed 8-byte size as the request, because both carry only the port label.
            length += 8;
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a new <see cref="ClearAllAssignedLinkLlidResponse"/> that is a copy of the current instance.
        /// </summary>
        /// <returns><see cref="ClearAllAssignedLinkLlidResponse"/> copy of this instance.</returns>
        public ClearAllAssignedLinkLlidResponse Clone()
        {
            var result = new ClearAllAssignedLinkLlidResponse();
            result.OltEponPort = OltEponPort.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }


    /// <summary>
    /// Request, reply and the ID field all share one field descriptor, since the port is the only
    /// field either way.
    /// </summary>
    internal class ClearAllAssignedLinkLlidDescriptor
        : MessageDescriptor
    {
        public ClearAllAssignedLinkLlidDescriptor()
            : base(typeof(ClearAllAssignedLinkLlidRequest), typeof(ClearAllAssignedLinkLlidResponse),
            650, "ClearAllAssignedLinkLlid", "Clear All Assigned Link LLID", "Clear All Assigned Link LLID for Port", Categories.OltManagement)
        { }


        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
            };
        }

        /// <summary>
        /// The port is the ID field, used to match a reply to its request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                
                };
            }
        }
    }

    internal class ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor
        : FieldDescriptor<PortLabel, ClearAllAssignedLinkLlidRequest, ClearAllAssignedLinkLlidResponse>
    {
        public ClearAllAssignedLinkLlid_IDField_OltEponPortFieldDescriptor()
            : base("OltEponPort", "OLT EPON Port", "")
        { }


        public override PortLabel GetValue(ClearAllAssignedLinkLlidRequest parent)
        {
            return parent.OltEponPort;
        }

        public override void SetValue(ClearAllAssignedLinkLlidRequest parent, PortLabel value)
        {
            parent.OltEponPort = value;
        }

        public override PortLabel GetValue(ClearAllAssignedLinkLlidResponse parent)
        {
            return parent.OltEponPort;
        }

        public override void SetValue(ClearAllAssignedLinkLlidResponse parent, PortLabel value)
        {
            parent.OltEponPort = value;
        }

    }

}
