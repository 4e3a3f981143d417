using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Shared body of the GetTelbezo21SipParameters request: a single target-ONU MAC address that also
	/// acts as the ID field checked against the response.
	/// </summary>
	public class GetTelbezo21SipParametersRequestBase : PackableNotifyBase, IEquatable < GetTelbezo21SipParametersRequestBase >
	{
		#region Private Fields

		private MacAddress targetOnu;

		#endregion Private Fields

		#region Public Constructors

		//------------------------------------------------------------------
		/// <summary>
		/// Initializes a new GetTelbezo21SipParametersRequestBase object.
		/// </summary>
		//------------------------------------------------------------------
		public GetTelbezo21SipParametersRequestBase()
		{
			// Starts as a new MacAddress so TargetOnu is never null; the doc comment treats an
			// all-zero address as targeting all ONUs.
			targetOnu = new MacAddress();
		}

		/// <summary>
		/// Initializes a new GetTelbezo21SipParametersRequestBase object.
		/// </summary>
		//------------------------------------------------------------------
		public GetTelbezo21SipParametersRequestBase( MacAddress targetOnu ):this()
		{
			this.TargetOnu = targetOnu; 
		}

		#endregion Public Constructors

		#region Public Properties

		//------------------------------------------------------------------
		/// <summary>
		/// The MacAddress of the ONU to target. Set to all 0x00 or not set 
		/// to target all ONUs.
		/// </summary>
		/// <exception cref="ArgumentNullException">The value is null.</exception>
		//------------------------------------------------------------------
		public MacAddress TargetOnu
		{
			get { return this.targetOnu; }
			set
			{
				// Compared with the MacAddress == operator, so an equal value causes no change
				// event.
				if (value == TargetOnu) { return; }
				if (value == (MacAddress)null) { throw new ArgumentNullException(); }
				
				targetOnu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		#endregion Public Properties

		#region Public Methods

		#region IEquatable

		//------------------------------------------------------------------
		/// <summary>
		/// Returns true if all field values are equal.
		/// </summary>
		//------------------------------------------------------------------
		public bool Equals(GetTelbezo21SipParametersRequestBase other)
		{
			if (ReferenceEquals(other, null)) { return false; }

			if (this.TargetOnu.Equals(other.TargetOnu))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion IEquatable
		
		//----------------------------------------------------------------------
		/// <summary>
		/// Writes the GetTelbezo21SipParametersRequestBase out in the OLT's desired
		/// byte format.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="writer">BinaryWriter object.</param>
		//----------------------------------------------------------------------
		public override void Pack(BinaryWriter writer)
		{
			//--Write out all the members to the stream--
			this.TargetOnu.Pack(writer);
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Unpacks the OLT's desired byte format and populates the data
		/// members.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="reader">BinaryReader object.</param>
		/// <exception cref="MessageUnpackException">Error in unpacking a field</exception>
		//----------------------------------------------------------------------
		public override void Unpack(BinaryReader reader)
		{
			//--Read in all the members from the stream--
			try
			{
				// Any failure, including a short stream, becomes MessageUnpackException tagged
				// "TargetOnu", and the inner exception is dropped.
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Returns the byte length of the message.
		/// </summary>
		/// <returns></returns>
		//---------------------------------------------------------------------
		public virtual int GetByteLength()
		{
			int byteLength = 0;
			
			// The MAC address takes six bytes on the wire.
			byteLength += 6;
			return byteLength;
		}
		#endregion Public Methods
	}
}
