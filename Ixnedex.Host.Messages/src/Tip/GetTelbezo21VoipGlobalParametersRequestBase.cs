/*
 * Request base that carries only the target ONU's MAC address and serializes it as the whole body,
 * with no header. PropertyChanged is raised only when TargetOnu is replaced by a value that does
 * not compare equal.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21VoipGlobalParametersRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21VoipGlobalParametersRequestBase>
    {
        	MacAddress targetOnu;
public GetTelbezo21VoipGlobalParametersRequestBase()
{
targetOnu = new MacAddress();

}

public GetTelbezo21VoipGlobalParametersRequestBase(MacAddress targetOnu) : this()
{
TargetOnu = targetOnu;
}

        public MacAddress TargetOnu
{
	get { return targetOnu; }

	set
	{
		// An equal value returns before the null check, so assigning the current address raises no
		// event.
		if (value == TargetOnu) {
			return;
		}

		if (value == null) 
		{
		    throw new ArgumentNullException();
		}

		targetOnu = value;
		OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
	}
}
        		

    public bool Equals(GetTelbezo21VoipGlobalParametersRequestBase other)
        {
            if (other == null)
                return false;
            return
TargetOnu.Equals(other.TargetOnu);
        }

        /// <summary>
        /// Packs the message into the writer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            /*No head*/
            TargetOnu.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// This fills the existing MacAddress in place instead of replacing it, so the
				// setter and its PropertyChanged event are bypassed. Any failure is rewrapped as
				// an unpack error naming TargetOnu.
				TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
				
}
/// <summary>
/// Returns number of bytes the packed version of this should have
/// </summary>

        
        public virtual int GetByteLength()
        {
            int size = 0;
			// Six bytes are counted for TargetOnu, the length of a MAC address.
			size += 6;
return size;
        }
	}
}
