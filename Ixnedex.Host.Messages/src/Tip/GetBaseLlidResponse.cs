#region Imports

using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region GetBaseLlidResponse

	/// <summary>
	/// Response to the GetBaseLlidRequest
	/// </summary>
	public class GetBaseLlidResponse : GetBaseLlidResponseBase, IMessageResponse, IEquatable<GetBaseLlidResponse>, ICloneable
	{
        #region Constructors

        /// <summary>
        /// Constructs a GetBaseLlidResponse
        /// </summary>
        public GetBaseLlidResponse()
        {
        }

        #endregion
		
	    ushort IMessagePart.MessageID
	    {
	        // This must stay equal to the request's ID of 651.
	        get { return 651; }
	    }


		#region IEquatable<GetBaseLlidResponse> Implementation

		public bool Equals(GetBaseLlidResponse other)
		{
			if (other == null)
			{
				return false;
			}
			
			return base.Equals(other);
		}

		#endregion
        #region IBytePackable Overrides
		
		/// <summary>
		/// Packs the message contents into the appropriate byte order and writes them into
		/// the provided BinaryWriter
		/// </summary>
		/// <param name="writer">The stream to write the byte array into</param>
		public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

		/// <summary>
		/// Reconstructs a message from the provided BinaryReader stream
		/// </summary>
		/// <param name="reader">The stream to read a message from</param>
		public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion
		#region IHasByteLength Overrides
		
		/// <summary>
		/// Gets the expected byte length of the message
		/// </summary>
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion
		#region ICloneable Methods

		/// <summary>
		/// Gets a deep copy of this GetBaseLlidResponse
		/// </summary>
        public new GetBaseLlidResponse Clone()
		{
			GetBaseLlidResponse clone = new GetBaseLlidResponse();
			
            clone.Default = this.Default.Clone();
            // BaseLlid is a value type, so plain assignment copies it.
            clone.BaseLlid = this.BaseLlid;
			
            return clone;
		}

		/// <summary>
		/// Provides type unsafe clone method.
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region ToSetRequest

		/// <summary>
		/// Gets a SetBaseLlidRequest
		/// </summary>
		/// <returns>An initialized SetBaseLlidRequest</returns>
		public SetBaseLlidRequest ToSetRequest()
		{
			// Copies the reply into a set request so that a value that was read can be written
			// back.
			var clone = new SetBaseLlidRequest();
			{
				clone.Default = this.Default.Clone();
				clone.BaseLlid = this.BaseLlid;
			}
			return clone;
		}

		#endregion
	}

	#endregion
}
