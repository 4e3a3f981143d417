/*
 * Holds the reply to message 0x024C: the port label and alarm ID echoed back, plus the 32-bit
 * configuration state of that alarm. It packs as label, then UInt16 ID, then UInt32 config. Unpack
 * reads the fields in the same order through the property setters, so each changed field raises
 * PropertyChanged. The request's TrySend hands a fresh instance to the link to fill in.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;




namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21AlarmAdminStateResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21AlarmAdminStateResponse>
	{
		private TelbezoOnuPortLabelBase targetPort;
		private TelbezoOnuAlarmID iD;
		private Telbezo21AlarmConfigState config;
		
		public GetTelbezo21AlarmAdminStateResponse()
		{
			// The defaults are a TELBEZO 2.1 port label, ID zero and config zero, which keep
			// TargetPort non-null for Pack and GetByteLength.
			this.targetPort = new TelbezoOnuPortLabel21();
			this.iD = (TelbezoOnuAlarmID)0;
			this.config = (Telbezo21AlarmConfigState)0;
		}
		
		
		public TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				// Equal values raise no event; because the label starts non-null, a null value
				// always differs and throws.
				if(value != this.TargetPort)
				{
					if(value == null)
						throw new ArgumentNullException();
					this.targetPort = value;
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
				}
			}
		}
		
		public TelbezoOnuAlarmID ID
		{
			get
			{
				return this.iD;
			}
			set
			{
				if(value != this.ID)
				{
					this.iD = value; 
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ID"));
				}
			}
		}
		
		public Telbezo21AlarmConfigState Config
		{
			get
			{
				return this.config;
			}
			set
			{
				if(value != this.Config)
				{
					this.config = value;
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Config"));
				}
			}
		}
		

		
		ushort IMessagePart.MessageID { get { return 0x024C; } }
		
		
		
		
		
		public bool Equals(GetTelbezo21AlarmAdminStateResponse other)
		{
			if(other == null)
				return false;
			
			// All three fields must match, and the label is compared with its own Equals.
			return	TargetPort.Equals(other.TargetPort) &&
					ID.Equals(other.ID) &&
					Config.Equals(other.Config);
		}
		
		
		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
			writer.Write((UInt16)this.ID);
			writer.Write((UInt32)this.Config);
		}
		
		/// <summary>
		/// Label errors keep their inner failure path under the name TargetPort. Any failure
		/// reading the ID or the config, such as the stream running out, is reported by that
		/// field's name alone.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch(MessageUnpackException e)
			{
				throw new MessageUnpackException("TargetPort", e.FailurePath);
			}
			try
			{
				this.ID = (TelbezoOnuAlarmID)reader.ReadUInt16();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("ID");
			}
			try
			{
				this.Config = (Telbezo21AlarmConfigState)reader.ReadUInt32();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("Config");
			}
		}
		
		
		#region GetByteLength
		public virtual int GetByteLength()
		{
			Int32 length = 0;
			
			
			// Mirrors Pack: the label length plus 2 for the ID and 4 for the config, so a 6-byte
			// label gives 12.
			length += this.TargetPort.GetByteLength();
			length += 2;
			length += 4;
			return length;
		}
		#endregion
		public GetTelbezo21AlarmAdminStateResponse Clone()
		{
			GetTelbezo21AlarmAdminStateResponse clone = new GetTelbezo21AlarmAdminStateResponse();
			// The label is cloned so the copy does not share the original's label object; ID and
			// Config are assigned directly.
			clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			clone.ID = this.ID;
			clone.Config = this.Config;
			return clone;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
