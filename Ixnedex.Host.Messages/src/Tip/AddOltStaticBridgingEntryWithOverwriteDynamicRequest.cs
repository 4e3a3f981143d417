using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltStaticBridgingEntryWithOverwriteDynamicRequest

	/// <summary>
	/// Manage static bridging entry to a link
	/// </summary>
	public class AddOltStaticBridgingEntryWithOverwriteDynamicRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicRequest>
	{
		#region Fields
		/// <summary>
		/// Link is the ID field: the response must echo it back, and SendResult checks that it
		/// does.
		/// </summary>
		private MacAddress link;
		private MacAddress targetMac;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Initializes a new AddOltStaticBridgingEntryWithOverwriteDynamicRequest.
		/// </summary>
		public AddOltStaticBridgingEntryWithOverwriteDynamicRequest()
		{
			// Both fields start as fresh MacAddress instances so Pack and Equals never meet a null
			// field.
			this.link = new MacAddress();
			this.targetMac = new MacAddress();
		}

		/// <summary>
		/// Initializes a new AddOltStaticBridgingEntryWithOverwriteDynamicRequest with the specified values.
		/// </summary>
		/// <param name="link">
		/// Link to add bridging entry to
		/// </param>
		/// <param name="targetMac">
		/// Static bridigng to add
		/// </param>
		public AddOltStaticBridgingEntryWithOverwriteDynamicRequest ( MacAddress link, MacAddress targetMac) : this ()
		{
			// Assigning through the properties means a null argument throws ArgumentNullException
			// here.
			this.Link = link;
			this.TargetMac = targetMac;
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Link to add bridging entry to
		/// </summary>
		public MacAddress Link
		{
			get { return this.link; }
			
			set
			{
				// The equality check comes first, so assigning the current instance raises no
				// PropertyChanged and skips the null check.
				if (value == this.Link) return;
				// Null is refused, so Pack, Equals and Clone may dereference the field without a
				// check.
				if (value == null) throw new ArgumentNullException();
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		/// <summary>
		/// Static bridigng to add
		/// </summary>
		public MacAddress TargetMac
		{
			get { return this.targetMac; }
			
			set
			{
				// Same rule as Link: no event on an unchanged value, and null is refused.
				if (value == this.TargetMac) return;
				if (value == null) throw new ArgumentNullException();
				this.targetMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
			}
		}
		#endregion Properties

		#region IMessageRequest Members

		/// <summary>
		/// The request and the response share ID 699, and the descriptor registers the same number;
		/// the three must stay in step.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 699; } }
		#endregion //IMessageRequest Members

		#region Send methods

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response instance is passed in for the send to unpack the reply into, so
			// results never share a response object.
			return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryWithOverwriteDynamicResponse()));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt)
		{
			// Send is TrySend followed by a throw on any error, so both variants behave alike on
			// success.
			SendResult sr = this.TrySend(olt);
			sr.ThrowErrorExceptions();
			return sr;
		}

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeout">
		/// The timeout to use.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryWithOverwriteDynamicResponse(), timeout));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeout">
		/// The timeout to use.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult sr = this.TrySend(olt, timeout);
			sr.ThrowErrorExceptions();
			return sr;
		}

		/// <summary>
		/// Attempts a synchronous send of the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout to use.
		/// </param>
		/// <returns>
		/// A SendMessageResponse object indicating success or failure.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryWithOverwriteDynamicResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message.
		/// </summary>
		/// <param name="olt">
		/// The OLT to send the message.
		/// </param>
		/// <param name="timeoutMs">
		/// The timeout to use.
		/// </param>
		/// <remarks>
		/// This method throws exceptions on errors.  Developers concerned with execution speed should
		/// use the non-throwing method TrySend.
		/// </remarks>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult sr = this.TrySend(olt, timeoutMs);
			sr.ThrowErrorExceptions();
			return sr;
		}


		/// <summary>
        /// Represents a response from an AddOltStaticBridgingEntryWithOverwriteDynamicRequest.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base constructor runs first, so Request and Response are filled in before the
            /// Link echo is compared.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                
                    // Only successful replies are checked; on failure the Response may be absent
                    // or incomplete, so the check is skipped.
                    if((this.IsSuccess) && (!this.Request.Link.Equals(this.Response.Link)))
                    {
					    // The mismatch is thrown from the constructor, so even TrySend throws when
					    // the OLT answers for a different link.
					    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link));
                    }
               
            }

            /// <summary>
            /// Gets the AddOltStaticBridgingEntryWithOverwriteDynamicRequest that generated this response.
            /// </summary>
            public new AddOltStaticBridgingEntryWithOverwriteDynamicRequest Request
            {
                get { return (AddOltStaticBridgingEntryWithOverwriteDynamicRequest)base.Request; }
            }

            /// <summary>
            /// Gets the AddOltStaticBridgingEntryWithOverwriteDynamicResponse that returned from the request.
            /// </summary>
            public new AddOltStaticBridgingEntryWithOverwriteDynamicResponse Response
            {
                get { return (AddOltStaticBridgingEntryWithOverwriteDynamicResponse)base.Response; }
            }
        }
		#endregion Send methods
        #region IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicRequest> Members

        /// <summary>
		/// Returns a value indicating whether this instance is equal to a specific object.
        /// </summary>
		/// <param name="other">The object to compare with this instance.</param>
        /// <returns>true if the value parameter equals the value of this instance; otherwise, false.</returns>
		public bool Equals(AddOltStaticBridgingEntryWithOverwriteDynamicRequest other)
        {
             if (other == null) return false;
            // Both fields take part in equality; Equals is called on them directly, which relies
            // on the setters keeping them non-null.
            return this.Link.Equals(other.Link) && this.TargetMac.Equals(other.TargetMac);
        }

        #endregion // IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicRequest> Members

        #region byte packing

        /// <summary>
        /// Packs this instance into the specified byte array.
        /// </summary>
        /// <param name="writer">
		/// The BinaryWriter to pack this instance into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
// The wire order is Link first, then TargetMac, and Unpack must read them in the same order.
this.Link.Pack(writer);
this.TargetMac.Pack(writer);
}
        
        /// <summary>
        /// Unpacks this instance from the specified byte array.
        /// </summary>
        /// <param name="reader">        
		/// The BinaryReader to unpack this instance from.
        /// </param>
        /// <exception cref="MessageUnpackException">        
        /// Failed to to unpack data from byte array.
        /// </exception>
        public override void Unpack(BinaryReader reader)
        {
try
{
// Each field is wrapped on its own so the MessageUnpackException names the field that failed; the
// inner exception is not kept.
this.Link.Unpack(reader);
}
catch(Exception)
{
throw new MessageUnpackException("Link");
}
try
{
this.TargetMac.Unpack(reader);
}
catch(Exception)
{
throw new MessageUnpackException("TargetMac");
}
}
        
        /// <summary>
        /// Gets the unpacked byte length of this instance.
        /// </summary>
        /// <returns>
        /// An integer describing the length in bytes.
        /// </returns>
        public virtual int GetByteLength()
        {
            // The length is 6 bytes per MAC address, so 6 + 6 = 12 bytes for the request.
            int length = 0;
length += 6;
length += 6;
return length;
        }
        #endregion // byte packing
        
        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A clone of this instance that does not reference this instance.
        /// </returns>
        public AddOltStaticBridgingEntryWithOverwriteDynamicRequest Clone()
		{
			AddOltStaticBridgingEntryWithOverwriteDynamicRequest c = new AddOltStaticBridgingEntryWithOverwriteDynamicRequest();
// The MAC addresses are cloned, so changes to the copy do not reach this instance.
c.Link = this.Link.Clone();
c.TargetMac = this.TargetMac.Clone();
return c;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
        #endregion // ICloneable Members
    }

    #endregion AddOltStaticBridgingEntryWithOverwriteDynamicRequest
}
