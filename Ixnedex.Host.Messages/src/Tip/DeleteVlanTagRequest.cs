using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete VLAN tag;Delete a VLAN tag from an Ethernet link
    /// </summary>
    public class DeleteVlanTagRequest : PackableNotifyBase,
        IMessageRequest,
        IHasByteLength,
        ICloneable,
        IEquatable<DeleteVlanTagRequest>
    {
        #region Constructors

	    /// <summary>
        /// Constructor for DeleteVlanTagRequest.
        /// </summary>
        public DeleteVlanTagRequest()
		{
			// Both fields start as non-null defaults, so Pack and Unpack can call into them on a
			// bare instance.
			this.link = new MacAddress();
			this.networkVlan = new VlanTag();

		}

		public DeleteVlanTagRequest(
	        MacAddress link,
	    VlanTag networkVlan)
			: this()
		{
			this.Link = link;
			this.NetworkVlan = networkVlan;

		}
        #endregion //Constructors
        #region Properties
	
		private MacAddress link;
		/// <summary>
		/// Address of Ethernet link
		/// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				if (value == this.Link) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				this.link = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		
		private VlanTag networkVlan;
		/// <summary>
		/// Network VLAN tag
		/// </summary>
		public VlanTag NetworkVlan
		{
			get
			{
				return networkVlan;
			}
			set
			{
				if (value == this.NetworkVlan) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				this.networkVlan = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
			}
		}

		#endregion
		
	
	    #region Methods
	    #region IMessageRequest Members
        /// <summary>
        /// Request and response share ID 44; the response class must return the same value.
        /// </summary>
        ushort IMessagePart.MessageID
		{
			get { return 44; }
		}

		/// <summary>
		/// Sends this message via 'olt', and returns immediately.  You'll need to check the return value's 'IsSuccess' value to see whether the send succeeded, and you'll need to check 'Response' for the response from the OLT.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is supplied for the OLT layer to unpack the reply into.
			return new SendResult(olt.Send(this, new DeleteVlanTagResponse()));
		}

		/// <summary>
		/// Sends this message via 'olt', waits for a response, and throws exceptions on any failure.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Sends this message via an 'olt', and uses 'timeout' as the amount of time to wait for a response.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteVlanTagResponse(), timeout));
		}

            /// <summary>
		/// Sends this message via 'olt', waits for a response, and throws exceptions on any failure.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Sends this message via an 'olt', and uses 'timeoutMs' as the number of milliseconds to wait for a response.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteVlanTagResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends this message via 'olt', waits for a response, and throws exceptions on any failure.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

		/// <summary>
		/// Hides the base result so Request and Response come back typed, and checks the echoed ID.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
		    internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply whose Link differs from the request's throws, so a mismatched
                // reply is never returned as success.
                if (IsSuccess && !this.Request.Link.Equals(Response.Link)) { throw new IDFieldMismatchException(String.Format("ID field mismatch! Link value was {0}, is now {1}", this.Request.Link, this.Response.Link)); }
            }

            public new DeleteVlanTagRequest Request { get { return (DeleteVlanTagRequest) base.Request; } }
            public new DeleteVlanTagResponse Response { get { return (DeleteVlanTagResponse) base.Response; } }
        }

        #endregion //IMessageRequest Members
        #endregion

        

        #region IEquatable implementation

        public bool Equals(DeleteVlanTagRequest other)
        {
            if ((object) other == null) { return false; }
            
            return (this.Link.Equals(other.Link)
                 && ((object) this.NetworkVlan).Equals((object)other.NetworkVlan));
        }

        #endregion //IEquatable implementation

        #region Packing/Unpacking

        /// <summary>
        /// Link is packed before NetworkVlan; GetByteLength assumes 6 bytes for Link and 2 for the
        /// tag.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            this.NetworkVlan.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Link");
            }
            try
            {
                this.NetworkVlan.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("NetworkVlan");
            }
        }
		#endregion

        #region IHasByteLength Members

        /// <summary>
        /// Fixed size: 6 + 2 = 8 bytes. This must change if MacAddress or VlanTag change their
        /// packed size.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            //Link
            length += 6;

            //NetworkVlan
            length += 2;

            return length;
        }

        #endregion

        #region ICloneable Members

        public DeleteVlanTagRequest Clone()
        {
            DeleteVlanTagRequest newObj = new DeleteVlanTagRequest();
            // Deep copy, so editing the clone's MAC or tag leaves the original untouched.
            newObj.Link = this.Link.Clone();
            newObj.NetworkVlan = this.NetworkVlan.Clone();
            return  newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
