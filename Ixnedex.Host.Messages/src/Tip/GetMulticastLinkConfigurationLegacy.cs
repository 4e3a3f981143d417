/*
 * Defines the request and response for message 260, which asks for a multicast link's
 * configuration by its Link MAC address and gets back that link plus a list of 16-bit request
 * queue sizes. The base classes hold the fields, change notification and binary layout. The
 * message classes add the message ID, cloning, Send/TrySend and conversion into the matching Set
 * messages. A send pairs the request with a fresh response object, and SendResult checks that a
 * successful reply carries the same Link. On the wire the request is the Link alone, and the
 * response is the Link, a UInt16 count, then that many UInt16 sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Multicast Link Configuration (Legacy Commands)
    /// Use this command to get the configuration for the multicast capability on the specified multicast link.
    /// Request base type for Get Multicast Link Configuration (Legacy Commands) (260)
    /// </summary>
	public class GetMulticastLinkConfigurationLegacyRequestBase : PackableNotifyBase, IEquatable<GetMulticastLinkConfigurationLegacyRequestBase>
    {
        #region Constructors
		/// <summary>
		/// Starts with a new MacAddress so Link is not null from the start; the setter rejects
		/// null, so it stays that way.
		/// </summary>
		public GetMulticastLinkConfigurationLegacyRequestBase()
        {
			link = new MacAddress();
		}

		/// <summary>
		/// Chains to the default constructor first, then assigns through the property, so a null
		/// argument raises ArgumentNullException and a differing value raises PropertyChanged.
		/// </summary>
		public GetMulticastLinkConfigurationLegacyRequestBase(MacAddress link)
			: this()
		{
			Link = link;
		}

			#endregion
		#region Fields
		private MacAddress link;

		#endregion
		#region Properties
        /// <summary>
        /// Link
        /// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				// Returns before the null check and the notification when the same value is set
				// again, so listeners hear only changes; whether == compares contents or
				// references depends on MacAddress.
				if (value == Link)
				{
					return;
				}
				if (value == null)
				{

					throw new ArgumentNullException();

				}
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}

		}

		#endregion

        #region Equality and packing methods

        /// <summary>
        /// Two requests are equal when their Links are equal; the base holds no other field to
        /// compare.
        /// </summary>
        public bool Equals(GetMulticastLinkConfigurationLegacyRequestBase other)
        {
            if ((object) other == null)
            {
                return false;
            }

            return Link.Equals(other.Link);
        }

		public override void Pack(BinaryWriter writer)
        {
			Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
        {
			try
			{
				// Any failure while reading the address is rethrown as MessageUnpackException
				// naming the Link field, and the original exception is dropped.
				Link.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Link");
			}
		}

		public virtual int GetByteLength()
        {
            int byteLength = 0;
			// The Link is counted as a fixed 6 bytes, so this base always reports 6.
			byteLength += 6; // Link
			return byteLength;            
        }

        #endregion
    }

    /// <summary>
    /// Get Multicast Link Configuration (Legacy Commands) Request Message (260)
    /// </summary>
    public class GetMulticastLinkConfigurationLegacyRequest : GetMulticastLinkConfigurationLegacyRequestBase, IMessageRequest, ICloneable, IEquatable<GetMulticastLinkConfigurationLegacyRequest>
    {
        #region Constructors
		public GetMulticastLinkConfigurationLegacyRequest() : base()
        {
		}

		public GetMulticastLinkConfigurationLegacyRequest(MacAddress link)
			: this()
		{
			Link = link;
		}

			#endregion
		#region Properties
		/// <summary>
		/// Explicit implementation, so the ID 260 is reachable only through the interface; the
		/// response reports the same ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 260; } }
		#endregion

        #region Send and receive methods

		/// <summary>
		/// Hands the request and a new empty response of the matching type to the OLT connection;
		/// the timeout overloads below differ only in the extra value passed on. Errors stay in the
		/// result for the caller to inspect, though a Link mismatch still throws from the
		/// SendResult constructor.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse()));
        }

        /// <summary>
        /// Runs TrySend, then ThrowErrorExceptions turns any error held in the result into an
        /// exception before returning.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetMulticastLinkConfigurationLegacyResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send result object, defines extra, more derived properties to get at the correct response
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// On success the reply must carry the same Link as the request, or
            /// IDFieldMismatchException is thrown from this constructor, so TrySend callers can see
            /// it too; unsuccessful sends skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {


                if (this.IsSuccess) // Check to see that the response fields have the same value as the request fields
                {


                    if (!Request.Link.Equals(Response.Link))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
                    }
                }
            }

			/// <summary>
			/// Hides the base property with a typed one; the cast throws InvalidCastException if
			/// the base result holds another request type.
			/// </summary>
			public new GetMulticastLinkConfigurationLegacyRequest Request
            {
                get
                {
                    return (GetMulticastLinkConfigurationLegacyRequest)(base.Request);
                }
            }

			public new GetMulticastLinkConfigurationLegacyResponse Response
            {
                get
                {
                    return (GetMulticastLinkConfigurationLegacyResponse)(base.Response);
                }
            }
        }

        #endregion

        #region Clone methods
        /// <summary>
        /// Copies the Link through Clone rather than assigning the same reference.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyRequest Clone()
        {
            var other = new GetMulticastLinkConfigurationLegacyRequest();
            other.Link = this.Link.Clone();

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Equality methods
        public bool Equals(GetMulticastLinkConfigurationLegacyRequest other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // The request adds no fields, so equality is the base comparison of Link.
            return base.Equals(other);
        }
        #endregion

        #region Pack methods

        public override void Pack(BinaryWriter writer)
        {

			// No fields beyond the base are written, so the request's bytes are exactly the Link.
			base.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
        {
			// ID fields, read

			base.Unpack(reader);
		}
		/// <summary>
		/// Adds nothing to the base 6 bytes.
		/// </summary>
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            
            return byteLength;            
        }

        #endregion

        #region Get My Response

		/// <summary>
		/// Used as a factory method to create the corresponding Set message
		/// </summary>
		/// <returns>The response message</returns>
		public SetMulticastLinkConfigurationLegacyResponse ToSetResponse()
		{
			// Only the Link is copied into the Set response; its other fields keep whatever the
			// new object starts with.
			var response = new SetMulticastLinkConfigurationLegacyResponse();
			response.Link = this.Link.Clone();

			return response;
		}
		#endregion
	}

    /// <summary>
    /// Get Multicast Link Configuration (Legacy Commands) (260)
    /// Response base type for Get Multicast Link Configuration (Legacy Commands) (260)
    /// </summary>
	public class GetMulticastLinkConfigurationLegacyResponseBase : PackableNotifyBase, IEquatable<GetMulticastLinkConfigurationLegacyResponseBase>
    {
        #region Constructors
		public GetMulticastLinkConfigurationLegacyResponseBase()
        {
			// Both fields start non-null; the list begins empty, and the entry bounds it has here
			// are the ones the ReqQueueSizes setter later requires any replacement to match.
			link = new MacAddress();
			reqQueueSizes = new BoundedList<UInt16>();
		}

		/// <summary>
		/// Adds the given sizes to the empty list built by the default constructor; the params
		/// overload below does the same for values listed inline.
		/// </summary>
		public GetMulticastLinkConfigurationLegacyResponseBase(MacAddress link, IEnumerable<UInt16> reqQueueSizes)
			: this()
		{
			Link = link;
			ReqQueueSizes.AddRange(reqQueueSizes);
		}

		public GetMulticastLinkConfigurationLegacyResponseBase(MacAddress link, params UInt16[] reqQueueSizes)
			: this()
		{
			Link = link;
			ReqQueueSizes.AddRange(reqQueueSizes);
		}

			#endregion
		#region Fields
		private MacAddress link;

		private BoundedList<UInt16> reqQueueSizes;

		#endregion
		#region Properties
        /// <summary>
        /// The base of link this response is for
        /// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				if (value == Link)
				{
					return;
				}
				if (value == null)
				{

					throw new ArgumentNullException();

				}
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}

		}

        /// <summary>
        /// Count of request queue sizes
        /// </summary>
        public UInt16 ReqQueueSizesCount
		{
			// Derived from the list and never stored; this UInt16 value is what Pack writes as the
			// count.
			get
			{
				return (UInt16)(ReqQueueSizes.Count);
			}
		}

        /// <summary>
        /// The size reported by OLT for each multicast request queue, with n queue_size values.
        /// </summary>
		public BoundedList<UInt16> ReqQueueSizes
		{
			get
			{
				return reqQueueSizes;
			}
			set
			{
				if (value == ReqQueueSizes)
				{
					return;
				}
				if (value == null)
				{

					throw new ArgumentNullException();

				}
				// A replacement list must carry the same minimum and maximum entry bounds as the
				// current one, so swapping lists cannot change the limits.
				if (value.MinimumEntries != reqQueueSizes.MinimumEntries || value.MaximumEntries != reqQueueSizes.MaximumEntries)
				{

					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				}
				reqQueueSizes = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReqQueueSizes"));
			}

		}

		#endregion

        #region Equality and packing methods

        public bool Equals(GetMulticastLinkConfigurationLegacyResponseBase other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // Equal when the Links match and the size lists hold equal entries as judged by
            // EntriesEqual.
            return Link.Equals(other.Link) && ReqQueueSizes.EntriesEqual(other.ReqQueueSizes);
        }

		public override void Pack(BinaryWriter writer)
        {
			Link.Pack(writer);

			// The count goes first so Unpack knows how many sizes follow; each size is then
			// written as a UInt16.
			writer.Write(ReqQueueSizesCount);
			for (int i = 0; i < ReqQueueSizes.Count; i++)
            {
                writer.Write(ReqQueueSizes[i]);
            }
        }

		public override void Unpack(BinaryReader reader)
        {
			try
			{
				Link.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Link");
			}
			// Each read has its own try, so the MessageUnpackException names the field that
			// failed: Link, ReqQueueSizesCount or ReqQueueSizes.
			UInt16 reqQueueSizesCount = 0;
			try
			{
				reqQueueSizesCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReqQueueSizesCount");
			}


			try
			{
				// Clears first so a reused object keeps no old entries; the loop stops once Count
				// reaches the count just read. For a count of 3 it reads three UInt16 values; if
				// the stream ends after two, the list keeps those two and a MessageUnpackException
				// for ReqQueueSizes is thrown.
				ReqQueueSizes.Clear();
				while (ReqQueueSizes.Count < reqQueueSizesCount)
				{
					UInt16 newQueueSizes = reader.ReadUInt16();
					ReqQueueSizes.Add(newQueueSizes);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ReqQueueSizes");
			}
		}

		public virtual int GetByteLength()
        {
            int byteLength = 0;
			byteLength += 6; // Link
			byteLength += 2; // ReqQueueSizesCount
			// Each size takes 2 bytes; for 3 sizes the total is 6 + 2 + 6 = 14 bytes.
			byteLength += 2 * (ReqQueueSizes.Count);
			return byteLength;            
        }

        #endregion
    }

    /// <summary>
    /// Get Multicast Link Configuration (Legacy Commands) Response Message (260)
    /// </summary>
    public class GetMulticastLinkConfigurationLegacyResponse : GetMulticastLinkConfigurationLegacyResponseBase, IMessageResponse, ICloneable, IEquatable<GetMulticastLinkConfigurationLegacyResponse>
    {
        #region Constructors
		public GetMulticastLinkConfigurationLegacyResponse()
			: base()
        {
		}

			#endregion
		#region Properties
		/// <summary>
		/// Same message ID as the request, 260.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 260; } }
		#endregion

        #region Equality methods
        public bool Equals(GetMulticastLinkConfigurationLegacyResponse other)
        {
            if ((object) other == null)
            {
                return false;
            }

            // The response adds no fields, so equality is the base comparison of Link and sizes.
            return base.Equals(other);
        }
        #endregion

        #region Pack methods

        public override void Pack(BinaryWriter writer)
        {

			// Nothing beyond the base layout is written.
			base.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
        {
			// ID fields, read

			base.Unpack(reader);
		}
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            
            return byteLength;            
        }

        #endregion

        #region Clone methods
        /// <summary>
        /// Link and the size list are both cloned; the cloned list goes through the setter, which
        /// throws ArgumentException if its entry bounds differ from those of the new object's list.
        /// </summary>
        public GetMulticastLinkConfigurationLegacyResponse Clone()
        {
            var other = new GetMulticastLinkConfigurationLegacyResponse();
            other.Link = this.Link.Clone();
            other.ReqQueueSizes = this.ReqQueueSizes.Clone();

            return other;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region Get my associated request
		/// <summary>
		/// Used as a factory method to create the corresponding Set message
		/// </summary>
		/// <returns>The request message</returns>
		public SetMulticastLinkConfigurationLegacyRequest ToSetRequest()
		{
			// Carries the Link and a copy of the sizes into a new Set request.
			var request = new SetMulticastLinkConfigurationLegacyRequest();
			request.Link = this.Link.Clone();
			request.ReqQueueSizes = this.ReqQueueSizes.Clone();

			return request;
		}
		#endregion
	}

}
