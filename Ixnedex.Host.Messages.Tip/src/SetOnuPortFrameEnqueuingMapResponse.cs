/*
 * Defines the set response, whose only content is the port label sent back by the OLT, and Pack,
 * Unpack, GetByteLength, Equals and Clone all work on that label alone. ToGetRequest builds a get
 * request for the same port, cloning the label so the two messages do not share it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetOnuPortFrameEnqueuingMapResponse : PackableBase, IMessageResponse, IEquatable<SetOnuPortFrameEnqueuingMapResponse>
	{
	#region Ctor
		public SetOnuPortFrameEnqueuingMapResponse()
		{
			onuPort = new PortLabel();
		}
	#endregion

	#region Properties
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if( value == null )
				{
					throw new ArgumentNullException();
				}

				onuPort = value;
			}
		}
		
	#endregion

	#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			get { return 198; }
		}

	#endregion

	#region PackableBase members

		public override void Pack( BinaryWriter writer )
		{
			OnuPort.Pack( writer );
		}

		public override void Unpack( BinaryReader reader )
		{
			// Reads into the existing label in place rather than creating a new one.
			OnuPort.Unpack( reader );
		}

	#endregion

	#region IHasByteLength members

		public int GetByteLength()
		{
			int length = 0;
			
			length += OnuPort.GetByteLength();
			
			return length;
		}

	#endregion

	#region IEquatable<SetOnuPortFrameEnqueuingMapResponse> members
	
		public bool Equals( SetOnuPortFrameEnqueuingMapResponse other )
		{
			if( other == null )
			{
				return false;
			}
			
			if( OnuPort.Equals( other.OnuPort ) )
			{
				return true;
			}

			return false;
		}
	#endregion

	#region ICloneable members

		public SetOnuPortFrameEnqueuingMapResponse Clone()
		{
			SetOnuPortFrameEnqueuingMapResponse clone = new SetOnuPortFrameEnqueuingMapResponse();
			clone.OnuPort = this.OnuPort.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

	#endregion
	#region Conversion

		/// <summary>
		/// SetOnuPortFrameEnqueuingMapDescriptor reaches this through the response converter it
		/// registers. Only the port is copied, because it is all this response holds.
		/// </summary>
		public GetOnuPortFrameEnqueuingMapRequest ToGetRequest()
		{
			GetOnuPortFrameEnqueuingMapRequest getRequest = new GetOnuPortFrameEnqueuingMapRequest();

			getRequest.OnuPort = OnuPort.Clone();
			return getRequest;
		}
		#endregion
		
	#region Private data

		private PortLabel onuPort;

	#endregion
	}
	
}
