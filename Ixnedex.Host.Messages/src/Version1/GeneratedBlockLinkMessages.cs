using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Message to prompt an ONU to deregister and prevent it and its MAC address from registering again.
	/// </summary>
	/// <remarks>
	/// This message actually sends a Deregister message after creating the appropriate Local or Allowed Links affecting the specified link.
	/// </remarks>
    public class BlockLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<BlockLinkRequest>
    {
        #region ID Fields

		/// <summary>
		/// Holds the ID field that the response is checked against when a send succeeds.
		/// </summary>
		MacAddress linkReg;

        #endregion

        #region Constructors

		public BlockLinkRequest()
        {
            linkReg = new MacAddress();
        }

		public BlockLinkRequest(MacAddress linkReg)
			: this()
		{
			LinkReg = linkReg;
		}
        #endregion

        #region Public Properties

		/// <summary>
		/// The link to block.
		/// </summary>
		public MacAddress LinkReg
		{
			get
			{
				return linkReg;
			}
			set
			{
				// Reference comparison, so assigning the same instance raises no change event.
				if (value == linkReg) return;

				if (value == null)
				{
					// The check comes after the equality test, so it assumes the current value is
					// never null; the constructor enforces this.
					throw new ArgumentNullException();
				}

				linkReg = value;

				OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
			}
		}
        #endregion

        #region IMessagePart Implementation

        /// <summary>
        /// Must match ID 16 in BlockLinkDescriptor and in BlockLinkResponse, or request and
        /// response will not pair.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort) 16; } }
        #endregion


		/// <summary>
		/// Returns the result without throwing on error; use Send to have error results thrown as
		/// exceptions.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new BlockLinkResponse()));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		public SendResult Send( OltCommunication olt )
						{
			var toReturn = TrySend(olt);
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
						{
			return new SendResult(olt.Send(this, new BlockLinkResponse(), timeout));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		/// <param name="timeout">The send timeout.</param>
		/// <exception cref="TimeoutException"/>
		public SendResult Send( OltCommunication olt, TimeSpan timeout )
						{
			var toReturn = TrySend(olt,timeout);
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public SendResult TrySend( OltCommunication olt, int timeoutMs )
						{
			return new SendResult(olt.Send(this, new BlockLinkResponse(), timeoutMs));
		}

		/// <summary>
		/// Send and wait for a response. This may block while the send completes.
		/// </summary>
		/// <param name="olt">TThe olt communication object to send in.</param>
		/// <param name="timeoutMs">The send timeout in milliseconds.</param>
		/// <exception cref="TimeoutException"/>
		public SendResult Send( OltCommunication olt, int timeoutMs )
						{
			var toReturn = TrySend(olt,timeoutMs);
			toReturn.ThrowErrorExceptions();

			return toReturn;
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// An ID field mismatch throws from the constructor even when the send succeeded,
				// so TrySend can still throw.
				if( IsSuccess && !this.Request.LinkReg.Equals( this.Response.LinkReg ) )
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! LinkReg value was {0}, is now {1}", this.Request.LinkReg, this.Response.LinkReg ) );

			}

			public new BlockLinkRequest Request
			{
				get
				{
					return (BlockLinkRequest)base.Request;
				}
			}

			public new BlockLinkResponse Response
			{
				get
				{
					return (BlockLinkResponse)base.Response;
				}
			}

		}

        #region IEquatable Implementation

        public bool Equals(BlockLinkRequest other)
        {
            if (other == null) return false;

			// Only the ID field is compared, because it is the only field.
			if (!this.LinkReg.Equals(other.LinkReg)) return false;

            return true;
        }


        #endregion

        #region Protected Overrides


        #endregion

        #region Packand Implementation

		/// <summary>
		/// Writes the raw MAC address and nothing else, so the packed size is the fixed 6 bytes
		/// reported by GetByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			LinkReg.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
            try
            {
                // Any read failure, including a short stream, is rethrown as
                // MessageUnpackException naming the field.
                LinkReg.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkReg");
            }
		}

        #endregion

        #region HasByteLength Implementation
   		public virtual int GetByteLength()
		{
			int size = 0;

			// A MAC address is 6 bytes.
			size += 6;

			return size;
		}


        #endregion
        #region Clone Implementation

		public BlockLinkRequest Clone()
        {
            BlockLinkRequest toReturn = new BlockLinkRequest();
			// The address is cloned so that changing the copy does not change the original.
			toReturn.LinkReg = this.LinkReg.Clone();
            return toReturn;
        }

		object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

	/// <summary>
	/// Message to prompt an ONU to deregister and prevent it and its MAC address from registering again.
	/// </summary>
	/// <remarks>
	/// This message actually sends a Deregister message after creating the appropriate Local or Allowed Links affecting the specified link.
	/// </remarks>
    public class BlockLinkResponse : PackableNotifyBase, IMessageResponse, IEquatable<BlockLinkResponse>
    {
        #region ID Fields

		MacAddress linkReg;

        #endregion

        #region Constructors

		public BlockLinkResponse()
        {
            linkReg = new MacAddress();
        }

        #endregion

        #region Public Properties

		/// <summary>
		/// The link to block.
		/// </summary>
		public MacAddress LinkReg
		{
			get
			{
				return linkReg;
			}
			set
			{
				// Reference comparison. A null value is rejected after this test, so the field is
				// never null.
				if (value == linkReg) return;

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				linkReg = value;

				OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
			}
		}
        #endregion

        #region IMessagePart Implementation

        ushort IMessagePart.MessageID { get { return (ushort) 16; } }
        #endregion


        #region IEquatable Implementation

        public bool Equals(BlockLinkResponse other)
        {
            if (other == null) return false;

			if (!this.LinkReg.Equals(other.LinkReg)) return false;

            return true;
        }


        #endregion

        #region Protected Overrides


        #endregion

        #region Packand Implementation

		public override void Pack(BinaryWriter writer)
		{
			LinkReg.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
            try
            {
                LinkReg.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkReg");
            }
		}

        #endregion

        #region HasByteLength Implementation
   		public virtual int GetByteLength()
		{
			int size = 0;

			size += 6;

			return size;
		}


        #endregion
        #region Clone Implementation

		public BlockLinkResponse Clone()
        {
            BlockLinkResponse toReturn = new BlockLinkResponse();
			toReturn.LinkReg = this.LinkReg.Clone();
            return toReturn;
        }

		object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

	internal class BlockLinkDescriptor : MessageDescriptor
	{
		public BlockLinkDescriptor() :
			base( typeof(BlockLinkRequest), typeof(BlockLinkResponse), 16, "BlockLink" , "Block Link", "Deregister link and/or prevent link from registering", Categories.OnuManagement)
		{
		}
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[]{}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[]{}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// LinkReg is the only field, so it appears as the ID, request and response field.
			return new IFieldDescriptor[] { new BlockLink_IDField_LinkRegFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { new BlockLink_IDField_LinkRegFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { new BlockLink_IDField_LinkRegFieldDescriptor() };
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { new BlockLink_IDField_LinkRegFieldDescriptor() };
		}

	}

	class BlockLink_IDField_LinkRegFieldDescriptor : FieldDescriptor<MacAddress, BlockLinkRequest, BlockLinkResponse>
	{
		public BlockLink_IDField_LinkRegFieldDescriptor() :
			base( "LinkReg", "Link Reg" , "Link to block")
		{
		}

		public override MacAddress GetValue(BlockLinkRequest parent)
		{
			return parent.LinkReg;
		}

		public override void SetValue(BlockLinkRequest parent,MacAddress value)
		{
			parent.LinkReg = value;
		}

		public override MacAddress GetValue(BlockLinkResponse parent)
		{
			return parent.LinkReg;
		}

		public override void SetValue(BlockLinkResponse parent,MacAddress value)
		{
			parent.LinkReg = value;
		}

	}

}

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Message to prompt an ONU to deregister and prevent it and its MAC address from registering again.
	/// </summary>
	/// <remarks>
	/// This message actually sends a Deregister message after creating the appropriate Local or Allowed Links affecting the specified link.
	/// </remarks>
	/// <remarks>
	/// This message utilizes an open OLT connection to execute immediately.
	/// Also, this message raises PropertyChange events on its properties while, or when complete.
	/// </remarks>
	public class BlockLinkUtil : PackableNotifyBase, ICloneable, IEquatable<BlockLinkUtil>
	{
		#region Backing Fields

		OltCommunication olt;

		MacAddress linkReg;
		#endregion

		#region Constructors

		/// <summary>
		/// Initialize the message with an established CommPort object.
		/// </summary>
		/// <param name="olt"></param>
		public BlockLinkUtil( OltCommunication olt)
		{
			// A null connection is accepted here, but sending fails until
			// ReInitializeOltConnection supplies a real one.
			ReInitializeOltConnection(olt);

			linkReg = new MacAddress();
		}

		public BlockLinkUtil()
			: this((OltCommunication) null)
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// The link to block.
		/// </summary>
		public MacAddress LinkReg
		{
			get
			{
				return linkReg;
			}
			set
			{
				if (value == linkReg) return;

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				linkReg = value;

				OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
			}
		}
		#endregion

		#region Public Methods

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		/// <summary>
		/// Send the message.
		/// </summary>
		/// <remarks>
		/// Expect special serial communications handling for certain OLT commands; this method will handle them immediately and automatically.
		/// </remarks>
		/// <exception cref="MessageException">A type of MessageException if the OLT experiences an error sending or receiving.</exception>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public BlockLinkRequest.SendResult TrySend()
		{
			var request = new BlockLinkRequest();

				// This passes the same instance, not a copy, so the request and this object share
				// the address.
				request.LinkReg=this.LinkReg;


			var result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				// The util is updated only on success. A changed address raises PropertyChanged
				// for the caller.
				LinkReg = result.Response.LinkReg;
			}

			return result;
		}


		public BlockLinkUtil Clone()
		{
			// The copy shares the same connection object but gets its own address.
			var toReturn = new BlockLinkUtil( olt);

					toReturn.LinkReg=this.LinkReg.Clone();

			return toReturn;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}


		/// <summary>
		/// The connection is ignored; only the address is compared.
		/// </summary>
		public bool Equals(BlockLinkUtil other)
		{
			if (other == null) return false;

			if(!LinkReg.Equals(other.LinkReg)) return false;

			return true;
		}



		#endregion

		#region Protected Overrides

		public override void Pack(BinaryWriter writer)
		{

			LinkReg.Pack(writer);

		}
		public override void Unpack(BinaryReader reader)
		{

            try
            {
                LinkReg.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkReg");
            }
		}

		#endregion
	}
}
