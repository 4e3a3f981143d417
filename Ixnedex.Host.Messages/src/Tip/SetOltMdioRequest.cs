/*
 * Defines the MDIO set request: a port label, a register number and a 16-bit value. A shared base
 * class holds the values, raises PropertyChanged on change and does packing, unpacking and length;
 * GetByteLength counts 8 bytes for the port and 2 each for Reg and Val. The request class adds ID
 * 0x4C, send helpers, cloning and conversion to a GetOltMdioResponse. Its SendResult checks, on
 * success, that the reply echoes the request's Port and Reg, so a mismatched reply throws even
 * through TrySend.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds Port, Reg and Val. Port is a PortLabel object created in the constructor, and its
    /// setter throws for null.
    /// </summary>
    public class GetOltMdioResponseBase : PackableNotifyBase, IEquatable<GetOltMdioResponseBase>
    {

        private PortLabel port;

        private UInt16 reg;

        private UInt16 val;

        public GetOltMdioResponseBase()
        {
            // Port is created here rather than left null because Pack, Unpack, Equals and Clone
            // call into it without a null check.
            this.port = new PortLabel();
            this.reg = 0;
            this.val = 0;
        }

        public GetOltMdioResponseBase(PortLabel port, UInt16 reg, UInt16 val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Val = val;
        }

        public Utilities.PortLabel Port
        {
            get
            {
                return this.port;
            }
            // Writing the current value returns early; a null value throws ArgumentNullException.
            set
            {
                if ((value == this.Port))
                {
                    return;
                }
                if ((value == null))
                {
                    throw new System.ArgumentNullException();
                }
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public ushort Reg
        {
            get
            {
                return this.reg;
            }
            set
            {
                if ((value == this.Reg))
                {
                    return;
                }
                this.reg = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public ushort Val
        {
            get
            {
                return this.val;
            }
            set
            {
                if ((value == this.Val))
                {
                    return;
                }
                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        public bool Equals(GetOltMdioResponseBase other)
        {
            if ((other == null))
            {
                return false;
            }
            // Port is compared with PortLabel.Equals, and Reg and Val by value. Val is checked
            // only once Port and Reg match.
            if ((this.Port.Equals(other.Port) && this.Reg.Equals(other.Reg)))
            {
                return this.Val.Equals(other.Val);
            }
            return false;
        }

        /// <summary>
        /// Port writes itself first through its own Pack, then Reg and Val follow at 2 bytes each.
        /// GetByteLength assumes the port takes 8 bytes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Port.Pack(writer);
            writer.Write(this.Reg);
            writer.Write(this.Val);
        }

        /// <summary>
        /// Reads in Pack's order and turns any failure into MessageUnpackException naming the
        /// field. Port is filled in place by PortLabel.Unpack rather than through its setter, so no
        /// PropertyChanged is raised for it. Reg and Val go through their setters.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Port");
            }
            try
            {
                this.Reg = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Reg");
            }
            try
            {
                this.Val = reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Val");
            }
        }

        /// <summary>
        /// 8 for the port, plus 2 for Reg and 2 for Val, gives 12. The 8 must agree with what
        /// PortLabel.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length = (length + 8);
            length = (length + sizeof(UInt16));
            length = (length + sizeof(UInt16));
            return length;
        }
    }

    /// <summary>
    /// Request for message 0x4C; its wire format is the base class's 12 bytes.
    /// </summary>
    public class SetOltMdioRequest : GetOltMdioResponseBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, IEquatable<SetOltMdioRequest>
    {

        public SetOltMdioRequest()
        {
        }

        public SetOltMdioRequest(PortLabel port, UInt16 reg, UInt16 val)
            : this()
        {
            this.Port = port;
            this.Reg = reg;
            this.Val = val;
        }

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 0x4C;
            }
        }

        /// <summary>
        /// Each send pairs the request with a new empty SetOltMdioResponse to be filled from the
        /// reply. The returned SendResult has already run its ID field check.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SetOltMdioRequest.SendResult(olt.Send(this, new SetOltMdioResponse()));
        }

        /// <summary>
        /// Adds ThrowErrorExceptions after TrySend, so a failed exchange becomes an exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SetOltMdioRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SetOltMdioRequest.SendResult(olt.Send(this, new SetOltMdioResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            SetOltMdioRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SetOltMdioRequest.SendResult(olt.Send(this, new SetOltMdioResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetOltMdioRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(SetOltMdioRequest other)
        {
            if ((other == null))
            {
                return false;
            }
            return base.Equals(other);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Port goes through PortLabel.Clone, while Reg and Val are plain value copies.
        /// </summary>
        public SetOltMdioRequest Clone()
        {
            SetOltMdioRequest other = new SetOltMdioRequest();
            other.Port = this.Port.Clone();
            other.Reg = this.Reg;
            other.Val = this.Val;
            return other;
        }
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Makes the same copy into a GetOltMdioResponse; SetOltMdioDescriptor's request converter
        /// calls this.
        /// </summary>
        public GetOltMdioResponse ToGetResponse()
        {
            GetOltMdioResponse other = new GetOltMdioResponse();
            other.Port = this.Port.Clone();
            other.Reg = this.Reg;
            other.Val = this.Val;
            return other;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse
        {

            /// <summary>
            /// The ID check runs only when IsSuccess is true, and it runs inside this constructor.
            /// So TrySend and Send both throw IDFieldMismatchException when the reply names a
            /// different Port or Reg. For example, a request for Reg 3 answered with Reg 4 throws
            /// with "Reg value was 3, is now 4". Val is not compared, since the response has none.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess)
                {
                    if (Request.Port.Equals(Response.Port)) { }
                    else
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port.ToString(), Response.Port.ToString()));
                    }
                    if (Request.Reg.Equals(Response.Reg)) { }
                    else
                    {
                        throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg.ToString(), Response.Reg.ToString()));
                    }
                }
            }

            /// <summary>
            /// Casting through object lets the base request be read as this type. A stored object
            /// of another type throws InvalidCastException.
            /// </summary>
            new public SetOltMdioRequest Request { get { return ((SetOltMdioRequest)(object)base.Request); } }

            new public SetOltMdioResponse Response { get { return ((SetOltMdioResponse)(object)base.Response); } }
        }
    }
}
