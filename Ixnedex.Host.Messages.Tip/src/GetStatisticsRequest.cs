using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Statistics Request Message.
    /// </summary>
    public sealed class GetStatisticsRequest : PackableBase, IMessageRequest, IEquatable<GetStatisticsRequest>
    {
        private TaggedLabelBase target;
        private BoundedList<StatId> requestStatIDs;

        /// <summary>
        /// Constructs an empty GetStatisticsRequest.
        /// </summary>
        public GetStatisticsRequest()
        {
            target = new TaggedLabelUnknown();
            // The list allows at most 1000 IDs. The minimum is passed as -1, and the descriptor's
            // list info uses the same maximum of 1000.
            requestStatIDs = new BoundedList<StatId>( -1, 1000 );
        }

        /// <summary>
        /// Constructs a GetStatisticsRequest with the given values.
        /// </summary>
        /// <param name="target"> The device to gather statistics from </param>
        /// <param name="requestStatIDs"> The statistics to gather </param>
        public GetStatisticsRequest( TaggedLabelBase target, IEnumerable<StatId> requestStatIDs )
            : this()
        {
            Target = target;
            // This goes through the property, so a null target throws ArgumentNullException. The
            // IDs are appended to the empty list built by this().
            RequestStatIDs.AddRange( requestStatIDs );
        }

        /// <summary>
        /// The device to gather statistics from
        /// </summary>
        /// <exception cref="System.ArgumentNullException"> When null is passed </exception>
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// The statistics to gather
        /// </summary>
        /// <exception cref="System.ArgumentNullException"> When null is passed </exception>
        public BoundedList<StatId> RequestStatIDs
        {
            get
            {
                return requestStatIDs;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same bounds as the current one, so the
                // 1000-entry cap cannot be dropped by swapping lists. Clone relies on this because
                // it assigns a cloned list.
                if (value.MinimumEntries != requestStatIDs.MinimumEntries || value.MaximumEntries != requestStatIDs.MaximumEntries)
                {
                    throw new ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
                }
                requestStatIDs = value;
            }
        }

        /// <summary>
        /// This ID must stay equal to the descriptor's MessageID and the response's MessageID,
        /// which are all 312.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 312; } }

        /// <summary>
        /// Result of sending a GetStatisticsRequest and GetStatisticsResponse pair.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            // constructed by Send
            internal SendResult( OltCommunicationLib.SendMessageResponse result )
                : base( result )
            {
                // A successful reply must echo the same Target. A mismatch throws
                // IDFieldMismatchException from the constructor, so Send never returns a result
                // for the wrong device. Failed sends skip this check.
                if (IsSuccess && !Request.Target.Equals( Response.Target ))
                {
                    throw new IDFieldMismatchException( String.Format( "ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target ) );
                }
            }

            [NodeType( typeof(GetStatisticsRequest) )]
            public new GetStatisticsRequest Request { get { return (GetStatisticsRequest)base.Request; } }

            [NodeType( typeof(GetStatisticsResponse) )]
            public new GetStatisticsResponse Response { get { return (GetStatisticsResponse)base.Response; } }
        }

        /// <summary>
        /// Sends this GetStatisticsRequest to the OLT and returns the OLT's GetStatisticsResponse.
        /// </summary>
        public SendResult Send( OltCommunicationLib.OltCommunication olt )
        {
            // A fresh response object is passed in for the OLT to fill with the reply.
            return new SendResult( olt.Send( this, new GetStatisticsResponse() ) );
        }

        /// <summary>
        /// Sends this GetStatisticsRequest to the OLT and returns the OLT's GetStatisticsResponse.
        /// </summary>
        public SendResult Send( OltCommunicationLib.OltCommunication olt, TimeSpan timeout )
        {
            return new SendResult( olt.Send( this, new GetStatisticsResponse(), timeout ) );
        }

        /// <summary>
        /// Sends this GetStatisticsRequest to the OLT and returns the OLT's GetStatisticsResponse.
        /// </summary>
        public SendResult Send( OltCommunicationLib.OltCommunication olt, Int32 timeoutMs )
        {
            return new SendResult( olt.Send( this, new GetStatisticsResponse(), timeoutMs ) );
        }

        /// <inheritdoc/>
        public Boolean Equals( GetStatisticsRequest other )
        {
            if (other == null)
            {
                return false;
            }

            return Target.Equals( other.Target ) && RequestStatIDs.EntriesEqual( other.RequestStatIDs );
        }

        /// <inheritdoc/>
        public override void Pack( BinaryWriter writer )
        {
            // The wire format is the tagged target followed by the stat IDs back to back, with no
            // count field. The number of entries comes only from the message length.
            Target.Pack( writer );

            foreach (var packable in RequestStatIDs)
            {
                packable.Pack( writer );
            }
        }

        /// <inheritdoc/>
        public override void Unpack( BinaryReader reader )
        {
            Target = TaggedLabelBase.StaticUnpack( reader );

            RequestStatIDs.Clear();
            // Entries are read until the end of the stream, so the stream must hold exactly this
            // one message. Any trailing bytes would be parsed as further StatId entries. An empty
            // remainder gives an empty list.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                StatId unpacked = new StatId();
                unpacked.Unpack( reader );
                RequestStatIDs.Add( unpacked );
            }
        }

        /// <inheritdoc/>
        public Int32 GetByteLength()
        {
            // Uses the same layout as Pack: the target's length plus each entry's length, with no
            // count prefix.
            Int32 size = 0;
            size += Target.GetByteLength();
            foreach (var packable in RequestStatIDs)
            {
                size += packable.GetByteLength();
            }
            return size;
        }

        /// <inheritdoc/>
        public GetStatisticsRequest Clone()
        {
            // Starting from a new instance gives a list with matching bounds, so assigning the
            // cloned list passes the bounds check in the setter.
            GetStatisticsRequest toReturn = new GetStatisticsRequest();
            toReturn.Target = (TaggedLabelBase)Target.Clone();
            toReturn.RequestStatIDs = RequestStatIDs.Clone();

            return toReturn;
        }

        // Required explicit implementation from ICloneable
        Object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
