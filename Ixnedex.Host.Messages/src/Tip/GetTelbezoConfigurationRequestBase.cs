/*
 * Base class of the message 236 request. It holds no fields, so Pack and Unpack touch no bytes,
 * GetByteLength returns 0, and Equals is true for any non-null argument.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region class GetTelbezoConfigurationRequestBase implementation

	public class GetTelbezoConfigurationRequestBase
        : PackableNotifyBase, IEquatable<GetTelbezoConfigurationRequestBase>
		
	{
		public GetTelbezoConfigurationRequestBase()
		{
		}
		public bool Equals(GetTelbezoConfigurationRequestBase other) 
		{
			if (other == null) { return false;}

			return true;
		}


		public override void Pack(BinaryWriter writer)
		{

		}

		public override void Unpack(BinaryReader reader)
		{

		}

        public virtual int GetByteLength()
		{
			int __length = 0;
            
			
			return __length;
		}
    }
    #endregion
}
