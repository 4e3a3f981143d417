/*
 * Defines the request and response bodies for message 342, each a list of IgmpOneGroupAddGet
 * entries with no count prefix. Pack writes the entries back to back, and Unpack reads entries
 * until the stream ends, so the stream given to Unpack must hold exactly this body. The request
 * sends itself through an OltCommunication with a fresh response object and wraps the outcome in a
 * typed SendResult. Both classes compare, clone and measure themselves by their entries, and each
 * converts to the matching Add message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request/Response Classes

    public sealed class GetOltIPMulticastGroupsRequest : PackableBase, IMessageRequest, IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastGroupsRequest>
    {
        public GetOltIPMulticastGroupsRequest()
        {
            // The Groups setter compares against this list's bounds, so the list must exist before
            // any assignment. From then on, every list stored must have the same MinimumEntries
            // and MaximumEntries as a default BoundedList.
            groups = new BoundedList<IgmpOneGroupAddGet>();
        }

        public GetOltIPMulticastGroupsRequest(IEnumerable<IgmpOneGroupAddGet> groups) : this()
        {
            // Chains to the default constructor first so the list exists, then appends the given
            // groups in enumeration order.
            Groups.AddRange(groups);
        }
        
        private BoundedList<IgmpOneGroupAddGet> groups;
        public BoundedList<IgmpOneGroupAddGet> Groups
        {
            get { return groups; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Only the bounds are checked; the count and contents of the new list are accepted
                // as they are. The list object is stored, not copied.
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 342; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // Each overload passes a new GetOltIPMulticastGroupsResponse as the response object.
            // The three overloads differ only in how the timeout is given.
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupsResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupsResponse(), timeoutMs));
        }

        public bool Equals(GetOltIPMulticastGroupsRequest other)
        {
            if (other == null)
                return false;

            // Equality rests only on the group entries, as judged by EntriesEqual.
            if (!Groups.EntriesEqual(other.Groups))
                return false;

            return true;
        }
        #region Serialization

        public override void Pack(BinaryWriter writer)
        {
          // Writes only the entries, in list order, with no count or length before them. Unpack
          // recovers the count from where the stream ends.
          for (int i = 0; i < Groups.Count; i++)
      	    groups[i].Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
          Groups.Clear();
          // Reads whole entries until the stream position reaches its length. An empty stream
          // leaves Groups empty.
          while(reader.BaseStream.Position < reader.BaseStream.Length)
          {
            var entry = new IgmpOneGroupAddGet();
            entry.Unpack(reader);
            Groups.Add(entry);
          }
        }

        public int GetByteLength()
        {
            // Sums the entries' own lengths, which matches what Pack writes because nothing else
            // is written. An empty list gives 0.
            int length = 0;
            for (int i = 0; i < groups.Count; i++)
                length += groups[i].GetByteLength();
            return length;
        }
        #endregion

        public GetOltIPMulticastGroupsRequest Clone()
        {
            var result = new GetOltIPMulticastGroupsRequest();
            // Assigning through the setter checks the cloned list's bounds against the new
            // object's default list.
            result.Groups = groups.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public AddOltIPMulticastGroupsRequest ToAddRequest()
        {
            var result = new AddOltIPMulticastGroupsRequest();

            // The Add request receives groups.Clone(), not this request's list object.
            result.Groups = Groups.Clone();
            return result;
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            public new GetOltIPMulticastGroupsRequest Request
            {
                // Narrows the base Request and Response to this message's types with a cast. The
                // cast fails at runtime if the base holds another type.
                get { return (GetOltIPMulticastGroupsRequest) base.Request; }
            }
            public new GetOltIPMulticastGroupsResponse Response
            {
                get { return (GetOltIPMulticastGroupsResponse) base.Response; }
            }
        }
    }

    public sealed class GetOltIPMulticastGroupsResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetOltIPMulticastGroupsResponse>
    {
        public GetOltIPMulticastGroupsResponse()
        {
            groups = new BoundedList<IgmpOneGroupAddGet>();
        }

        
        private BoundedList<IgmpOneGroupAddGet> groups;
        public BoundedList<IgmpOneGroupAddGet> Groups
        {
            get { return groups; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                groups = value;
            }
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 342; }
        }

        public bool Equals(GetOltIPMulticastGroupsResponse other)
        {
            if (other == null)
                return false;

            if (!Groups.EntriesEqual(other.Groups))
                return false;

            return true;
        }
        #region Serialization

        public override void Pack(BinaryWriter writer)
        {
          for (int i = 0; i < Groups.Count; i++)
      	    groups[i].Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader)
        {
          Groups.Clear();
          while(reader.BaseStream.Position < reader.BaseStream.Length)
          {
            var entry = new IgmpOneGroupAddGet();
            entry.Unpack(reader);
            Groups.Add(entry);
          }
        }

        public int GetByteLength()
        {
            int length = 0;
            for (int i = 0; i < groups.Count; i++)
                length += groups[i].GetByteLength();
            return length;
        }
        #endregion

        public GetOltIPMulticastGroupsResponse Clone()
        {
            var result = new GetOltIPMulticastGroupsResponse();
            result.Groups = groups.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        public AddOltIPMulticastGroupsResponse ToAddResponse()
        {
            // The Add response is returned newly constructed; none of this response's groups are
            // copied into it.
            var result = new AddOltIPMulticastGroupsResponse();
            return result;
        }
    }
    #endregion
}
