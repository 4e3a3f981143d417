/*
 * Represents the reply to message 511, which carries no payload. Packing and unpacking touch no
 * bytes and the byte length is zero. ToGetRequest yields a new GetPppoeParametersRequest.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetPppoeParametersResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IHasByteLength, ICloneable, IEquatable<SetPppoeParametersResponse>
	{
		public SetPppoeParametersResponse()
		{
		}



        UInt16 IMessagePart.MessageID
        { get { return( 511 ); } }

        /// <summary>
        /// With no fields to compare, any two non-null instances count as equal; only a null
        /// argument gives false.
        /// </summary>
        public Boolean Equals( SetPppoeParametersResponse other )
        {
            if( ( (Object)other ) == null )
                return( false );
            else
                return( true );
        }

		/// <summary>
		/// Writes nothing, which matches the zero returned by GetByteLength.
		/// </summary>
		public override void Pack( BinaryWriter writer )
		{
		}
		public override void Unpack( BinaryReader reader )
		{
		}

        public int GetByteLength()
        {
            int retval = 0;
            return( retval );
        }
		public SetPppoeParametersResponse Clone()
		{
			SetPppoeParametersResponse clone = new SetPppoeParametersResponse();
			return clone;
		}
		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		public GetPppoeParametersRequest ToGetRequest()
		{
			GetPppoeParametersRequest message = new GetPppoeParametersRequest();
			return message;
		}
	}
}
