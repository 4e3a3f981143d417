/*
 * Carries the request half of the RSTP pass-through statistics exchange: a Target port label and a
 * ResetOnRead flag, both raising change notifications. Pack writes Target and then the flag,
 * Unpack reads them back in that order, and GetByteLength reports a fixed size. The TrySend
 * overloads pass this request and a fresh response object to OltCommunication.Send and wrap the
 * outcome in SendResult, which rejects a successful reply naming a different Target. The Send
 * overloads then call ThrowErrorExceptions on that result.
 */
using System;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using System.Linq;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltRstpPassThroughStatsRequest : PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOltRstpPassThroughStatsRequest>
    {
        /// <summary>
        /// This field is never null: the constructor creates a PortLabel and the Target setter
        /// rejects null. Pack, Unpack, Clone and Equals rely on this when they dereference it.
        /// </summary>
        private PortLabel target;
        private bool resetOnRead;

        public GetOltRstpPassThroughStatsRequest()
        {
            target = new PortLabel();
            resetOnRead = false;
        }

        public GetOltRstpPassThroughStatsRequest(
        PortLabel target,
        bool resetOnRead)
            : this()
        {
            // Assigning through the properties keeps the setter rules, so passing a null target
            // throws ArgumentNullException after this() has already set the defaults.
            this.Target = target;
            this.ResetOnRead = resetOnRead;
        }

        /// <summary>
        /// Target OLT port
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                // Assigning the current value returns early without raising PropertyChanged;
                // because the field is never null, a null value gets past this check and reaches
                // the throw below.
                if (value == this.Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Set to reset stats after read
        /// </summary>
        public bool ResetOnRead
        {
            get { return resetOnRead; }
            set
            {
                // An unchanged flag returns early, so PropertyChanged fires only on a real change.
                if (value == this.ResetOnRead)
                {
                    return;
                }

                this.resetOnRead = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ResetOnRead"));
            }
        }

        /// <summary>
        /// Matches the 0xF9 command ID in GetOltRstpPassThroughStatsDescriptor and the MessageID of
        /// the response.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)0xF9; } }

        public GetOltRstpPassThroughStatsRequest.SendResult TrySend(OltCommunication olt)
        {
            // Each send supplies a new, empty response object for olt.Send to fill.
            return new GetOltRstpPassThroughStatsRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughStatsResponse()));
        }

        public GetOltRstpPassThroughStatsRequest.SendResult Send(OltCommunication olt)
        {
            // ThrowErrorExceptions turns errors carried in the result into exceptions; a
            // successful result is returned unchanged.
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltRstpPassThroughStatsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetOltRstpPassThroughStatsRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughStatsResponse(), timeout));
        }

        public GetOltRstpPassThroughStatsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetOltRstpPassThroughStatsRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
        {
            return new GetOltRstpPassThroughStatsRequest.SendResult(olt.Send(this, new GetOltRstpPassThroughStatsResponse(), timeoutMs));
        }

        public GetOltRstpPassThroughStatsRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The Target check runs only on success and inside the constructor, so even
                // TrySend throws IDFieldMismatchException when the reply names a different port;
                // failed sends skip the check.
                if (this.IsSuccess)
                {
                    if (!this.Request.Target.Equals(this.Response.Target))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
                    }

                }
            }

            public new GetOltRstpPassThroughStatsRequest Request { get { return (GetOltRstpPassThroughStatsRequest)base.Request; } }
            public new GetOltRstpPassThroughStatsResponse Response { get { return (GetOltRstpPassThroughStatsResponse)base.Response; } }
        }


        /// <summary>
        /// Serializes the object to the byte stream, formatted correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is Target followed by the single byte that BinaryWriter.Write(bool)
            // emits; Unpack must read in exactly this order.
            this.Target.Pack(writer);
            writer.Write(this.ResetOnRead);
        }

        /// <summary>
        /// Deseralizes the object from the byte stream.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the object cannot be succesfully deserialized.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                // Target is unpacked into the existing PortLabel in place, so no Target change
                // notification is raised. Only MessageUnpackException is caught and rewrapped with
                // "Target" added to its failure path; any other exception propagates unchanged.
                this.Target.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
			try
			{
                // ReadBoolean consumes one byte and treats any nonzero value as true. Any failure
                // here, such as the stream ending early, becomes
                // MessageUnpackException("ResetOnRead").
                this.ResetOnRead = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ResetOnRead");
			}
        }

        /// <summary>
        /// Measures the number of bytes required to serialize the object.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            // Returns 9 for every instance: a fixed 8 plus the 1 byte written for ResetOnRead.
            // Target is never asked for its size.
            Int32 length = 0;
            length += 8;
            length += 1;
            return length;
        }

        public GetOltRstpPassThroughStatsRequest Clone()
        {
            GetOltRstpPassThroughStatsRequest clone = new GetOltRstpPassThroughStatsRequest();
            // Target gets its own PortLabel through Clone instead of sharing this request's
            // reference.
            clone.Target = this.Target.Clone();
            clone.ResetOnRead = this.ResetOnRead;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetOltRstpPassThroughStatsRequest other)
        {
            if (other == null)
                return false;
            // Both fields are compared by value with Equals; a null argument is unequal.
            if (!this.Target.Equals(other.Target))
                return false;
            if (!this.ResetOnRead.Equals(other.ResetOnRead))
                return false;
            return true;
        }
    }
}
