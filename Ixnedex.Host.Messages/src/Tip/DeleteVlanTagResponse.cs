/*
 * Holds the OLT's reply to a delete-VLAN-tag request: a single Link address that is packed to and
 * unpacked from a binary stream as a 6-byte field. It shares message ID 44 with
 * DeleteVlanTagRequest. On a successful send, that request's SendResult compares this Link with
 * the request's Link and throws IDFieldMismatchException when they differ.
 */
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
    public class DeleteVlanTagResponse : PackableNotifyBase,
        IMessageResponse,
        IHasByteLength,
        ICloneable,
        IEquatable<DeleteVlanTagResponse>
    {
        #region Constructors
	    /// <summary>
        /// Constructs a new DeleteVlanTagResponse.
        /// </summary>
        public DeleteVlanTagResponse()
        {
			// Starts with a fresh MacAddress so Link is not null from construction and Unpack can
			// fill it in place.
			this.link = new MacAddress();
        }
        #endregion //Constructors

        #region Properties
	
		private MacAddress link;
	    /// <summary>
	    /// Link response
	    /// </summary>
        public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				// Assigning the value Link already holds (by ==) returns early and raises no
				// PropertyChanged event; null is rejected after that check.
				if (value == this.Link) { return; }
				if (value == null) { throw new ArgumentNullException(); }

				this.link = value;
				base.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

	    #endregion
        #region IMessageResponse Members
        
        ushort IMessagePart.MessageID
		{
			get { return 44; }
		}

		#endregion //IMessageResponse Members

		

        #region IEquatable implementation

        public bool Equals(DeleteVlanTagResponse other)
        {
            if ((object) other == null) { return false; }
            
            return (this.Link.Equals(other.Link));
        }

        #endregion //IEquatable implementation

        #region Packing/Unpacking

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure reading the address is replaced by a MessageUnpackException naming
                // the Link field, and the original exception is dropped.
                this.Link.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("Link");
            }
        }
		#endregion

        #region IHasByteLength Members

        public virtual int GetByteLength()
        {
            // Fixed size: Link is counted as 6 bytes whatever its value.
            int length = 0;

            //Link
            length += 6;

            return length;
        }

        #endregion

        #region ICloneable Members

		public DeleteVlanTagResponse Clone()
        {
            DeleteVlanTagResponse newObj = new DeleteVlanTagResponse();
            // Gives the copy the result of Link.Clone() instead of this instance's reference,
            // assigned through the setter.
            newObj.Link = this.Link.Clone();
            return  newObj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
}
