/*
 * Holds the five values shared by the SLA weights messages: a logical link target, a direction and
 * three 16-bit token counts. Each property raises PropertyChanged only when its value changes.
 * Pack, Unpack and GetByteLength must all follow the same fixed order: target, one direction byte,
 * then the DBA, minimum and maximum token counts.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetSlaWeightsResponseBase : PackableNotifyBase, IEquatable<GetSlaWeightsResponseBase>
	{
		private Ixnedex.Host.Messages.Version1.Structures.LogLink target;
		private Ixnedex.Host.Messages.Version1.Structures.Direction dir;
		private ushort dbaTokens;
		private ushort minTokens;
		private ushort maxTokens;
		
		public GetSlaWeightsResponseBase()
		{
			// Target starts as a fresh LogLink so it is not null; the setter rejects null
			// afterwards.
			target = new LogLink();
			dir = Direction.Upstream;
			dbaTokens = 0;
			minTokens = 0;
			maxTokens = 0;
		}

		public GetSlaWeightsResponseBase(LogLink target, Direction dir, ushort dbaTokens, ushort minTokens, ushort maxTokens) : this()
		{
			this.Target = target;
			this.Dir = dir;
			this.DbaTokens = dbaTokens;
			this.MinTokens = minTokens;
			this.MaxTokens = maxTokens;
		}

		public Ixnedex.Host.Messages.Version1.Structures.LogLink Target
		{
			get
			{
				 return target;
			}
			
			set
			{
				// A value that compares equal by == to the current target returns early before the
				// null check.
				if(value == this.Target)
					return;
				
				if(value == null)
				    throw new System.ArgumentNullException();

                target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		public Ixnedex.Host.Messages.Version1.Structures.Direction Dir
		{
			get
			{
				 return dir;
			}
			
			set
			{
				if(value == this.Dir)
					return;
				
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}
		
		public ushort DbaTokens
		{
			get
			{
				 return dbaTokens;
			}
			
			set
			{
				if(value == this.DbaTokens)
					return;
				
				dbaTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DbaTokens"));
			}
		}
		
		public ushort MinTokens
		{
			get
			{
				 return minTokens;
			}
			
			set
			{
				if(value == this.MinTokens)
					return;
				
				minTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinTokens"));
			}
		}
		
		public ushort MaxTokens
		{
			get
			{
				 return maxTokens;
			}
			
			set
			{
				if(value == this.MaxTokens)
					return;
				
				maxTokens = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxTokens"));
			}
		}


		public bool Equals(GetSlaWeightsResponseBase other)
		{
			if(other == null) return false;
			
			 // All five fields must match; Target is compared with LogLink's Equals.
			 if(!Target.Equals(other.Target)) return false;
			 
			 if(!Dir.Equals(other.Dir)) return false;
			 
			 if(!DbaTokens.Equals(other.DbaTokens)) return false;
			 
			 if(!MinTokens.Equals(other.MinTokens)) return false;
			 
			 if(!MaxTokens.Equals(other.MaxTokens)) return false;

			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			
			// Direction goes out as a single byte, and each token count as a 2-byte ushort in
			// BinaryWriter's little-endian order.
			writer.Write((byte) Dir);

			writer.Write(DbaTokens);

			writer.Write(MinTokens);

			writer.Write(MaxTokens);

		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Target is filled in place on the existing LogLink; its nested failure path is
				// kept and prefixed with Target.
				Target.Unpack(reader);
			}
			catch(MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			try
			{ 
				 Dir = (Direction) reader.ReadByte();
			}
			catch(System.Exception)
			{
				throw new MessageUnpackException("Dir");
			}
			
			try
			{ 
				 DbaTokens = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new MessageUnpackException("DbaTokens");
			}
			
			try
			{ 
				 MinTokens = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new MessageUnpackException("MinTokens");
			}
			
			try
			{ 
				 MaxTokens = reader.ReadUInt16();
			}
			catch(System.Exception)
			{
				throw new MessageUnpackException("MaxTokens");
			}
		}

		/// <summary>
		/// Example: 10 bytes counted for the target, 1 for the direction and 2 for each token count
		/// gives 17.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			length += 10;
			length += 1;
			length += 2;
			length += 2;
			length += 2;
			return length;
		}
	}
}
