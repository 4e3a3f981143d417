using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region AddTelbezoMulticastVlan Response
	
	/// <summary>
	/// Add, Get, and Delete are flags used when working with TELBEZO VLANs. A specific VLAN can be added to a TELBEZO port, the VLANs associated with a TELBEZO port can be retrieved, or a specific VLAN can be removed from a TELBEZO port with these flags.  Add and Delete may return an rspAlreadyExist/rspNotExist result code, respectively, if the VLAN already exists or does not exist.
	/// </summary>
    public
	class
		AddTelbezoMulticastVlanResponse
        :GetTelbezoMulticastVlanRequestBase, IMessageResponse, IEquatable<AddTelbezoMulticastVlanResponse>
	{
		#region Constructor

        /// <summary>
        /// Built on the Get-request base, so it carries only TargetPort and has no tags.
        /// </summary>
        public AddTelbezoMulticastVlanResponse()
		{
        }
		#endregion Constructor

	    #region IMessagePart Members

		/// <summary>
		/// This value is also 0x0115, the same ID as the request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x0115; } }
		#endregion

		#region Comparison Methods

		public bool Equals(AddTelbezoMulticastVlanResponse other)
		{
			if (other == null) return false;
			
			if (!base.Equals(other)) return false;
			return true;
		}
		#endregion

		#region Serialization

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
    		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int computedValue = 0;
			computedValue += base.GetByteLength();
			return computedValue;
		}
		
		/// <summary>
		/// Only TargetPort is copied, since this type has nothing else to copy.
		/// </summary>
		public AddTelbezoMulticastVlanResponse Clone()
		{
			AddTelbezoMulticastVlanResponse newMsg = new AddTelbezoMulticastVlanResponse();
            newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
			return newMsg;
		}

        object ICloneable.Clone()
        {
            return Clone();
        }
		#endregion
		#region Conversion methods
		
		/// <summary>
		/// Converts an instance of the AddTelbezoMulticastVlanResponse object to GetTelbezoMulticastVlanRequest
		/// </summary>
		public GetTelbezoMulticastVlanRequest ToGetRequest()
		{
			// The result asks for the VLANs currently on the same port.
			GetTelbezoMulticastVlanRequest newMsg = new GetTelbezoMulticastVlanRequest();
		    newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
			return newMsg;
		}
		
		/// <summary>
		/// Converts an instance of the AddTelbezoMulticastVlanResponse object to DeleteTelbezoMulticastVlanResponse
		/// </summary>
		public DeleteTelbezoMulticastVlanResponse ToDeleteResponse()
		{
			DeleteTelbezoMulticastVlanResponse newMsg = new DeleteTelbezoMulticastVlanResponse();
		    newMsg.TargetPort = (Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
			return newMsg;
		}
		#endregion

	        
	}
	#endregion
}
