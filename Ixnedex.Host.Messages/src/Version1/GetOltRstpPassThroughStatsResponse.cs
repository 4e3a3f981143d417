/*
 * Holds the reply to the RSTP pass-through statistics request: the echoed Target port label and a
 * PassThroughStatsParams body. Each is kept non-null and raises PropertyChanged when replaced.
 * Unpack reads Target and then Param, the same order Pack writes them, and rewraps nested
 * MessageUnpackException failures with the field name added. GetByteLength adds the body's own
 * length to a fixed 8. The request's SendResult reads Target from here to confirm that the reply
 * matches the request.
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
    public class GetOltRstpPassThroughStatsResponse : PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetOltRstpPassThroughStatsResponse>
    {
        private PortLabel target;
        /// <summary>
        /// Like target, this is created in the constructor and guarded against null by its setter,
        /// so Pack, Unpack, Clone and Equals dereference it without checks.
        /// </summary>
        private PassThroughStatsParams param;

        public GetOltRstpPassThroughStatsResponse()
        {
            target = new PortLabel();
            param = new PassThroughStatsParams();
        }

        /// <summary>
        /// Target OLT port
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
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
        /// RSTP statistics body
        /// </summary>
        public PassThroughStatsParams Param
        {
            get { return param; }
            set
            {
                // Follows the same rule as Target: an equal value returns quietly, null throws
                // ArgumentNullException, and only a real replacement raises PropertyChanged.
                if (value == this.Param)
                {
                    return;
                }
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        /// <summary>
        /// Uses the same 0xF9 as the request and the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)0xF9; } }

        public bool Equals(GetOltRstpPassThroughStatsResponse other)
        {
            if (other == null)
                return false;
            if (!this.Target.Equals(other.Target))
                return false;
            if (!this.Param.Equals(other.Param))
                return false;
            return true;
        }

        /// <summary>
        /// Serializes the object to the byte stream, formatted correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            this.Target.Pack(writer);
            this.Param.Pack(writer);
        }

        /// <summary>
        /// Deseralizes the object from the byte stream.
        /// </summary>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">If the object cannot be succesfully deserialized.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                // Both fields are unpacked into the existing objects in place, so no
                // PropertyChanged fires. Only MessageUnpackException is caught; anything else
                // escapes as is.
                this.Target.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
			try
			{
                this.Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Param", ex.FailurePath);
			}
        }

        /// <summary>
        /// Measures the number of bytes required to serialize the object.
        /// </summary>
        public virtual Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 8;
            // The body's size comes from its own GetByteLength through IHasByteLength; for
            // example, a body reporting 20 bytes gives 8 + 20 = 28.
            length += ((IHasByteLength)this.Param).GetByteLength();
            return length;
        }

        public GetOltRstpPassThroughStatsResponse Clone()
        {
            GetOltRstpPassThroughStatsResponse clone = new GetOltRstpPassThroughStatsResponse();
            // Both parts are copied with their own Clone calls, so the clone does not share Target
            // or Param references with this response.
            clone.Target = this.Target.Clone();
            clone.Param = this.Param.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
