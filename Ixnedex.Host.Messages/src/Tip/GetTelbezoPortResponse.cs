/*
 * Response for message 274: it echoes the queried ONU port label and reports whether that port is
 * enabled. The body is the label followed by one byte for Enabled, and Pack, Unpack and
 * GetByteLength must all keep that order. The setters raise PropertyChanged only when a value
 * actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoPortResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoPortResponse>
    {
        	TelbezoOnuPortLabelBase targetPort;
bool enabled;
public GetTelbezoPortResponse()
{
targetPort = new TelbezoOnuPortLabel21();
enabled = false;
}


        public TelbezoOnuPortLabelBase TargetPort
{
	get { return targetPort; }

	set
	{
		if (value == TargetPort) {
			return;
		}

		if (value == null) 
		{
		    throw new ArgumentNullException();
		}

		targetPort = value;
		OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
	}
}
        
        public bool Enabled
{
	get { return enabled; }

	set
	{
		if (value == Enabled) {
			return;
		}

		enabled = value;
		OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
	}
}
        
		ushort IMessagePart.MessageID
		{
			get { return 274; }
		}

		public bool Equals(GetTelbezoPortResponse other)
        {
            if (other == null)
                return false;
            // Both TargetPort and Enabled must match, and a null other is never equal.
            if(
			TargetPort.Equals(other.TargetPort) &&
			Enabled.Equals(other.Enabled))
			{
				return true;
			}
			return false;

        }

        /// <summary>
        /// Packs the message into the writer
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            /*No head*/
            TargetPort.Pack(writer);
				// BinaryWriter writes a bool as a single byte, which is the 1 counted in
				// GetByteLength.
				writer.Write(Enabled);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The label must be read first because Enabled follows it in the stream. A failure
				// in the label keeps its inner path under TargetPort.
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
				
				try
				{
					// Any read failure here, such as the stream ending early, is reported as an
					// unpack error naming Enabled.
					Enabled = reader.ReadBoolean();
				}
				catch (Exception)
				{
					throw new MessageUnpackException("Enabled");
				}				 		
				
}
/// <summary>
/// Returns number of bytes the packed version of this should have
/// </summary>

        
        public virtual int GetByteLength()
        {
            int size = 0;
			size += TargetPort.GetByteLength();
size += 1;
return size;
        }

public GetTelbezoPortResponse Clone()
		{
			GetTelbezoPortResponse cloned = new GetTelbezoPortResponse();
			// The label is deep-copied, while Enabled is a value type and copies directly.
			cloned.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			cloned.Enabled = Enabled;
			return cloned;
		}
		#region Implementation of ICloneable

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
    }
}
