/*
 * Holds the request side of message 529: a destination ID plus a bounded list of MAC addresses.
 * Pack writes DestID, then the list length as a UInt16, then each MAC; Unpack reads them back in
 * the same order and rebuilds the list. Send passes the request with a new empty response to the
 * OLT connection and wraps the outcome in SendResult. On success, SendResult throws if the reply
 * names a different DestID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteDestinationDynamicEntriesRequest : PackableBase, IMessageRequest, IEquatable<DeleteDestinationDynamicEntriesRequest>
    {
        private UInt16 destID;
        private BoundedList<MacAddress> macs;

        public DeleteDestinationDynamicEntriesRequest()
        {
            this.destID = 0;
            // The request starts with an empty list. The Macs setter later requires any
            // replacement list to keep this list's MinimumEntries and MaximumEntries.
            this.macs = new BoundedList<MacAddress>();
        }

        public DeleteDestinationDynamicEntriesRequest(UInt16 destID, IEnumerable<MacAddress> macs)
            : this()
        {
            this.DestID = destID;
            // This runs after this(), so the list already exists. The entries are added to it
            // instead of replacing it, which keeps its bounds.
            this.Macs.AddRange(macs);
        }
        
        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                destID = value;
            }
        }

        public UInt16 MacsCount
        {
            get
            {
                // Derived from the list on every read and cast to ushort. Pack writes this value
                // as the count on the wire.
                return (ushort)this.Macs.Count;
            }
        }

        public BoundedList<MacAddress> Macs
        {
            get
            {
                return this.macs;
            }
            set
            {
                // Both null and lists with other bounds are rejected, so macs is never null and
                // keeps the bounds of the list made in the constructor.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.macs.MinimumEntries || value.MaximumEntries != this.macs.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.macs = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 529; } }

        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteDestinationDynamicEntriesResponse(), (Int32)timeoutMs));
        }

        #region Packing

        public Boolean Equals(DeleteDestinationDynamicEntriesRequest other)
        {
            if (((Object)other) == null)
            {
                return false;
            }
            // Lists are compared entry by entry through EntriesEqual. Two requests with the same
            // DestID and the same MACs are therefore equal even when they hold different list
            // objects.
            return (this.DestID.Equals(other.DestID) && 
                   this.Macs.EntriesEqual(other.Macs) );
        }

        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success; a failed send builds the result without
                // comparing IDs.
                if (base.IsSuccess)
                {
                    if (!this.Request.DestID.Equals(this.Response.DestID))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID));
                    }

                }
            }

            public new DeleteDestinationDynamicEntriesRequest Request
            {
                get
                {
                    return (DeleteDestinationDynamicEntriesRequest)base.Request;
                }
            }

            public new DeleteDestinationDynamicEntriesResponse Response
            {
                get
                {
                    return (DeleteDestinationDynamicEntriesResponse)base.Response;
                }
            }
        
        }
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			writer.Write(MacsCount);
			for (Int32 macsCounter = 0; macsCounter < Macs.Count; macsCounter++)
			{
				Macs[macsCounter].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			// The count is read as two bytes, matching Pack. Clear comes first so that a reused
			// request keeps no entries from the constructor or from an earlier Unpack.
			UInt32 numberOfElements_Macs = reader.ReadUInt16();
			this.Macs.Clear();
			while (this.Macs.Count < numberOfElements_Macs)
			{
				MacAddress macsItem = new MacAddress();
				macsItem.Unpack(reader);
				this.Macs.Add(macsItem);
			}
		}
        #endregion

        #region ByteLength

        /// <summary>
        /// Counts 2 bytes for DestID, 2 for the count and 6 for each MAC. With three MACs the total
        /// is 2 + 2 + 18 = 22.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += sizeof(UInt16);
            retVal += sizeof(UInt16);
            retVal += 6 * this.Macs.Count;
            return retVal;
        }

        #endregion

        #region Cloning

        public DeleteDestinationDynamicEntriesRequest Clone()
        {
            DeleteDestinationDynamicEntriesRequest retVal = new DeleteDestinationDynamicEntriesRequest();
            retVal.DestID = this.DestID;
            // This goes through the Macs setter, so the cloned list must keep the same
            // MinimumEntries and MaximumEntries or the setter throws.
            retVal.Macs = Macs.Clone();
            return retVal;
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
