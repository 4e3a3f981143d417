/*
 * Models one request/response message pair for reading pass-through statistics on a port. The
 * request carries a port label and a reset flag. The response carries the same port label plus a
 * PassThroughStatsParams block. Both types serialise field by field with BinaryWriter/BinaryReader
 * in a fixed order, raise property-change notifications through PackableNotifyBase, and report the
 * same message ID. The request's Send/TrySend overloads pass the request and a new empty response
 * to OltCommunication.Send, then wrap the outcome in SendResult, which checks that the device
 * echoed the same Target.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltRstpPassThroughStatsLegacyRequest :
        PackableNotifyBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOltRstpPassThroughStatsLegacyRequest>
    {
        /// <summary>
        /// Never null: the constructor creates an empty PortLabel and the Target setter rejects
        /// null.
        /// </summary>
        private PortLabel target;
        private bool resetOnRead;

        public GetOltRstpPassThroughStatsLegacyRequest()
        {
            target = new PortLabel();
            resetOnRead = false;
        }

        public GetOltRstpPassThroughStatsLegacyRequest(
            PortLabel target,
            bool resetOnRead
        )
            :this()
        {
            Target = target;
            ResetOnRead = resetOnRead;
        }

        public PortLabel Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Compared with == before the null check, so assigning the current object returns
                // silently with no notification; a null value then falls through to the check
                // below and throws, since the stored value is never null.
                if (value == this.Target)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.target = value;
                OnPropertyChanged("Target");
            }

        }

        public bool ResetOnRead
        {
            get
            {
                return this.resetOnRead;
            }
            set
            {
                if (value == this.ResetOnRead)
                {
                    return;
                }

                this.resetOnRead = value;
                OnPropertyChanged("ResetOnRead");
            }

        }

        ushort IMessagePart.MessageID
        {
            get
            {
                // Same value as GetOltRstpPassThroughStatsLegacyResponse returns; the request and
                // response IDs must stay in step.
                return 249;
            }
        }

        /// <summary>
        /// Typed view over the framework's send result; its Request and Response properties
        /// downcast the base properties to this message's types.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // The echo is checked only on success: if the response's Target differs from the
                // request's, the constructor throws IDFieldMismatchException, so even the TrySend
                // overloads can throw in this case instead of returning a failed result.
                if (IsSuccess)
                {
                    if (!Request.Target.Equals(Response.Target))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                    }
                }
            }

            new public GetOltRstpPassThroughStatsLegacyRequest Request
            {
                get
                {
                    return (GetOltRstpPassThroughStatsLegacyRequest)base.Request;
                }
            }

            new public GetOltRstpPassThroughStatsLegacyResponse Response
            {
                get
                {
                    return (GetOltRstpPassThroughStatsLegacyResponse)base.Response;
                }
            }

        }

        /// <summary>
        /// Reports failures inside the returned SendResult instead of throwing them, apart from the
        /// ID check above; every call creates a fresh response object.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse()));
        }

        /// <summary>
        /// Same as TrySend, but ThrowErrorExceptions turns a failure reported in the result into an
        /// exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Timeout given as a TimeSpan; the int overloads below take milliseconds instead, e.g.
        /// 5000 for five seconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltRstpPassThroughStatsLegacyResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Both fields must match, so two requests for the same port are unequal if only
        /// ResetOnRead differs; Target is compared with PortLabel.Equals, not by reference.
        /// </summary>
        public bool Equals(GetOltRstpPassThroughStatsLegacyRequest other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.Target.Equals(other.Target) &&
                this.ResetOnRead.Equals(other.ResetOnRead))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Wire order is Target, then ResetOnRead as one byte (BinaryWriter writes a bool as a
        /// single 0 or 1 byte); Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

            writer.Write(ResetOnRead);

        }

        public override void Unpack(BinaryReader reader)
        {
            // Target is unpacked into the existing PortLabel instance, so no Target change
            // notification is raised; any failure becomes a MessageUnpackException naming the
            // field, and the original exception is dropped.
            try
            {
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }

            try
            {
                ResetOnRead = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ResetOnRead");
            }


        }

        /// <summary>
        /// Fixed size of 9 bytes: 8 counted for the packed Target plus 1 for the bool.
        /// </summary>
        public virtual int GetByteLength()
        {

            int length = 0;

            length += 8;

            ++length;

            return length;
        }

        /// <summary>
        /// Target is copied through PortLabel.Clone, so changing the copy's port does not affect
        /// this request.
        /// </summary>
        public GetOltRstpPassThroughStatsLegacyRequest Clone()
        {
            GetOltRstpPassThroughStatsLegacyRequest clone = new GetOltRstpPassThroughStatsLegacyRequest();
            clone.Target = Target.Clone();
            clone.ResetOnRead = ResetOnRead;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }

    public class GetOltRstpPassThroughStatsLegacyResponse :
        PackableNotifyBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOltRstpPassThroughStatsLegacyResponse>
    {
        private PortLabel target;
        /// <summary>
        /// Statistics block; like target, never null after construction because the setter rejects
        /// null.
        /// </summary>
        private PassThroughStatsParams param;

        public GetOltRstpPassThroughStatsLegacyResponse()
        {
            target = new PortLabel();
            param = new PassThroughStatsParams();
        }

        public PortLabel Target
        {
            get
            {
                return this.target;
            }
            set
            {
                if (value == this.Target)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.target = value;
                OnPropertyChanged("Target");
            }

        }

        public PassThroughStatsParams Param
        {
            get
            {
                return this.param;
            }
            set
            {
                if (value == this.Param)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.param = value;
                OnPropertyChanged("Param");
            }

        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 249;
            }
        }

        public bool Equals(GetOltRstpPassThroughStatsLegacyResponse other)
        {
            if (other == null)
            {
                return false;
            }


            if (this.Target.Equals(other.Target) &&
                this.Param.Equals(other.Param))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Wire order is Target, then Param; Unpack reads them in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

            Param.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }

            // Only a MessageUnpackException from Param is caught and rethrown under the name
            // "Param", carrying the inner FailurePath; any other exception type from Param.Unpack
            // passes through unchanged, unlike the Target block, which converts every exception.
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            }


        }

        /// <summary>
        /// Variable size: 8 bytes for Target plus whatever Param reports, so the total follows
        /// Param's own layout.
        /// </summary>
        public virtual int GetByteLength()
        {

            int length = 0;

            length += 8;

            length += Param.GetByteLength();

            return length;
        }

        /// <summary>
        /// Both reference fields are copied through their Clone methods rather than shared with
        /// this response.
        /// </summary>
        public GetOltRstpPassThroughStatsLegacyResponse Clone()
        {
            GetOltRstpPassThroughStatsLegacyResponse clone = new GetOltRstpPassThroughStatsLegacyResponse();
            clone.Target = Target.Clone();
            clone.Param = Param.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

    }
}
