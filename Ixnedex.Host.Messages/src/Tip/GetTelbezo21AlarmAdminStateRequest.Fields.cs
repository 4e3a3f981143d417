/*
 * Holds the request for message 0x024C, a port label plus a 16-bit alarm ID, and converts it to
 * and from bytes: the label's own bytes come first, then the ID. Setters raise PropertyChanged
 * only when the value differs. Unpack assigns through those setters, so reading a message notifies
 * listeners of each field that changed.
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
	public partial class GetTelbezo21AlarmAdminStateRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21AlarmAdminStateRequest>
	{
		private TelbezoOnuPortLabelBase targetPort;
		private TelbezoOnuAlarmID iD;
		
		public GetTelbezo21AlarmAdminStateRequest()
		{
			// The defaults are a TELBEZO 2.1 port label and alarm ID zero, so Pack always has a
			// non-null port to write.
			this.targetPort = new TelbezoOnuPortLabel21();
			this.iD = (TelbezoOnuAlarmID)0;
		}
		
		
		
		
		public GetTelbezo21AlarmAdminStateRequest(TelbezoOnuPortLabelBase targetPort, TelbezoOnuAlarmID iD)
			:this()
		{
			this.TargetPort = targetPort;
			this.ID = iD;
		}

		
		
		public TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				// After construction the current label is never null, so a null value always
				// counts as different and is rejected.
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
		

		
		/// <summary>
		/// This is the same code the descriptor passes to its base, which ties this request to that
		/// descriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x024C; } }
		
		
		
		
		public bool Equals(GetTelbezo21AlarmAdminStateRequest other)
		{
			if(other == null)
				return false;
			
			return	TargetPort.Equals(other.TargetPort) &&
					ID.Equals(other.ID);
		}
		
		
		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
			writer.Write((UInt16)this.ID);
		}
		
		/// <summary>
		/// A MessageUnpackException from the label reader is rewrapped under the name TargetPort
		/// and keeps its inner failure path; any other exception from that call passes through
		/// unchanged. Any failure reading the ID, such as the stream ending early, becomes an
		/// unpack error named ID.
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
		}
		
		
		#region GetByteLength
		public virtual int GetByteLength()
		{
			Int32 length = 0;
			
			
			// This size matches Pack: the label's own length plus 2 for the UInt16 ID, so a label
			// that packs to 6 bytes gives 8.
			length += this.TargetPort.GetByteLength();
			length += 2;
			
			return length;
		}
		#endregion
		
		public GetTelbezo21AlarmAdminStateRequest Clone()
		{
			GetTelbezo21AlarmAdminStateRequest clone = new GetTelbezo21AlarmAdminStateRequest();
			// The label is cloned so that the copy and the original do not share one label object.
			clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			clone.ID = this.ID;
			return clone;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
}
