/*
 * Defines the request for message 529. It carries a destination ID and a list of MAC addresses,
 * and it takes their layout, packing and length from GetDestinationDynamicEntriesResponseBase. The
 * TrySend overloads hand this request to OltCommunication.Send along with an empty
 * DeleteDestinationDynamicEntriesResponse, then wrap the outcome in SendResult. On success,
 * SendResult checks that the reply echoes the same DestID. The Send overloads do the same and then
 * raise any error the result holds. Clone and the two conversion methods each copy DestID and a
 * clone of Macs into a new object of the target type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel.Composition;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteDestinationDynamicEntriesRequest : GetDestinationDynamicEntriesResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteDestinationDynamicEntriesRequest>
	{
		public DeleteDestinationDynamicEntriesRequest()
		{
		}

		/// <summary>
		/// Appends the given MACs to the Macs list after the parameterless constructor has run.
		/// </summary>
		public DeleteDestinationDynamicEntriesRequest(ushort destID, IEnumerable<MacAddress> macs) : this() 
		{
			DestID = destID;
			Macs.AddRange(macs);
		}

		/// <summary>
		/// The cast is required because calling this(destID, macs) with a MacAddress[] would bind
		/// back to this same params overload and recurse. Casting selects the IEnumerable overload
		/// instead.
		/// </summary>
		public DeleteDestinationDynamicEntriesRequest(ushort destID, params MacAddress[] macs) : this(destID, (IEnumerable<MacAddress>)macs){}

		/// <summary>
		/// The response class returns the same ID 529, which ties the two parts together.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 529; } }

        public SendResult TrySend(OltCommunication olt)
        {
            // Passes an empty response of the matching type, the type SendResult later casts the
            // reply to.
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
        #region Specialized Send Result Class

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (this.IsSuccess)
                {
                	// Runs only on a successful send. For example, a request with DestID 5
                	// answered with DestID 7 throws IDFieldMismatchException from this
                	// constructor, so even TrySend can throw here.
                	if(this.Request.DestID != this.Response.DestID) { throw new IDFieldMismatchException( string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID) ); }
                }
            }

            /// <summary>
            /// Casts the base value, so it throws InvalidCastException if the base holds another
            /// type.
            /// </summary>
            public new DeleteDestinationDynamicEntriesRequest Request { get { return (DeleteDestinationDynamicEntriesRequest)base.Request; } }

            public new DeleteDestinationDynamicEntriesResponse Response
            {
                get
                {
                    return (DeleteDestinationDynamicEntriesResponse)base.Response;
                }
            }
        } 
        #endregion

        #region Implementation of IEquatable<DeleteDestinationDynamicEntriesRequest>
        
        public bool Equals(DeleteDestinationDynamicEntriesRequest other)
        {
            if (other == null) 
                return false;
            
            // The leading true is neutral, so equality rests entirely on base.Equals.
            return true
            	&& base.Equals(other);
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
			base.Unpack(reader);
        }
#region IHasByteLength Members

		/// <summary>
		/// Adds nothing to the base length because this class has no fields of its own.
		/// </summary>
		public override int GetByteLength()
		{
			int length = 0;
			
			length += base.GetByteLength();
			return length;
		}

		#endregion
#region Clone
        public new DeleteDestinationDynamicEntriesRequest Clone()
        {
            DeleteDestinationDynamicEntriesRequest item = new DeleteDestinationDynamicEntriesRequest();
            
            item.DestID = this.DestID;
            // Clones the list rather than copying the reference, so later edits to one object's
            // Macs do not reach the other.
            item.Macs = this.Macs.Clone();
            return item;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        // Inherited Conversion Methods
        public GetDestinationDynamicEntriesResponse ToGetResponse()
        {
            // Works because this request and the get response share one field layout.
            GetDestinationDynamicEntriesResponse item = new GetDestinationDynamicEntriesResponse();
            item.DestID = this.DestID;
            item.Macs = this.Macs.Clone();
            return item;
        }

        public AddDestinationDynamicEntriesRequest ToAddRequest()
        {
            AddDestinationDynamicEntriesRequest item = new AddDestinationDynamicEntriesRequest();
            item.DestID = this.DestID;
            item.Macs = this.Macs.Clone();
            return item;
        }

	}
}
