/*
 * Defines the request for message 262, whose only payload is a six-byte MAC address named Link.
 * The TrySend overloads give OltCommunication.Send this request and an empty
 * DeleteMulticastLinkConfigurationLegacyResponse, then wrap the outcome in SendResult. On success,
 * SendResult insists the reply carries an equal Link. The Send overloads also raise any error the
 * result holds. Pack, Unpack, GetByteLength, Equals and Clone all cover Link alone.
 */
using System;
using System.IO;
using System.ComponentModel.Composition;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteMulticastLinkConfigurationLegacyRequest : PackableNotifyBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationLegacyRequest>
	{
		private MacAddress link;

		public DeleteMulticastLinkConfigurationLegacyRequest()
		{
			// Starting with a fresh MacAddress keeps Link non-null, which Pack, Unpack and Equals
			// rely on.
			link = new MacAddress();
		}

		public DeleteMulticastLinkConfigurationLegacyRequest(MacAddress link) : this() 
		{
			Link = link;
		}

		/// <summary>
		/// Target OLT link
		/// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				// An equal value, as judged by MacAddress's == operator, returns early, so no
				// PropertyChanged event is raised. Only a real change notifies listeners.
				if (value == Link) return;
				// Null is rejected after the equality check, which keeps the field non-null.
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		/// <summary>
		/// Matches the ID 262 given to the descriptor and returned by the response class.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 262; } }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteMulticastLinkConfigurationLegacyResponse(), timeoutMs));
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
                    // Compares with Equals because Link is an object, unlike the DestID check on
                    // the other request. A mismatch throws from this constructor, so TrySend can
                    // throw as well.
                    if(!this.Request.Link.Equals(this.Response.Link)) { throw new IDFieldMismatchException( string.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link) ); }
                }
            }

            public new DeleteMulticastLinkConfigurationLegacyRequest Request { get { return (DeleteMulticastLinkConfigurationLegacyRequest)base.Request; } }

            public new DeleteMulticastLinkConfigurationLegacyResponse Response
            {
                get
                {
                    return (DeleteMulticastLinkConfigurationLegacyResponse)base.Response;
                }
            }
        } 
        #endregion

        #region Implementation of IEquatable<DeleteMulticastLinkConfigurationLegacyRequest>
        
        public bool Equals(DeleteMulticastLinkConfigurationLegacyRequest other)
        {
            if (other == null) 
                return false;
            
            return true
            	&& this.Link.Equals(other.Link);
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
			try
			{
				// Reads into the existing Link instance in place rather than replacing it, so this
				// class raises no PropertyChanged event.
				this.Link.Unpack(reader);
			}
			catch (Exception ex)
			{
				// Any read failure surfaces as MessageUnpackException naming the Link field.
				throw new MessageUnpackException("Link");
			}
        }
#region IHasByteLength Members

		/// <summary>
		/// Virtual so that a derived type can add its own fields to the count.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// Six bytes, the size of one MAC address.
			length += 6; // Link
			return length;
		}

		#endregion
#region Clone
        public DeleteMulticastLinkConfigurationLegacyRequest Clone()
        {
            DeleteMulticastLinkConfigurationLegacyRequest item = new DeleteMulticastLinkConfigurationLegacyRequest();
            
            // Clones Link so the copy does not share the MacAddress instance.
            item.Link = this.Link.Clone();
            return item;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion
	}
}
