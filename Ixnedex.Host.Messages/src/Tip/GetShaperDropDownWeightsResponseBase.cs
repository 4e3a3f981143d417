/*
 * Combines a port label with a list of 16-bit weights and writes them as the port followed by the
 * weights in list order. The list is created with both its lower and upper entry bounds set to 7.
 * The Weights setter only accepts a list with those same bounds, so a replacement cannot change
 * the declared size.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetShaperDropDownWeightsResponseBase : PackableNotifyBase, IEquatable<GetShaperDropDownWeightsResponseBase>
	{
		private PortLabel port;
		private BoundedList<UInt16> weights;
		
		public GetShaperDropDownWeightsResponseBase()
			: base()
		{
			this.port = new PortLabel();
			this.weights = new BoundedList<UInt16>(7, 7);
		}
		
		public GetShaperDropDownWeightsResponseBase(PortLabel port, IList<UInt16> weights)
			: this()
		{
			this.Port = port;
			this.Weights.SetEntries( weights );
		}
		
		public PortLabel Port
		{
			get { return this.port; }
			set
			{
				if( value == this.Port ) return;
				if( value == null ) throw new ArgumentNullException();
				this.port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port") );
			}
		}
		
		public BoundedList<UInt16> Weights
		{
			get { return this.weights; }
			set
			{
				if( value == this.Weights ) return;
		    	if( value == null ) throw new ArgumentNullException();
				// A list with other bounds would change how many weights are packed and read,
				// while GetByteLength always reports 8 plus 14 bytes.
				if( (value.MinimumEntries != this.weights.MinimumEntries) || (value.MaximumEntries != this.weights.MaximumEntries) ) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
		    	this.weights = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Weights") );
			}
		}
		
		public bool Equals(GetShaperDropDownWeightsResponseBase other)
		{
			if( other == null ) return false;
			return this.Port.Equals( other.Port ) && this.Weights.EntriesEqual( other.Weights );
		}
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.Port.Pack( writer );
			// BinaryWriter writes each UInt16 as 2 bytes, so seven weights take the 14 bytes
			// counted in GetByteLength.
			for(int index = 0; index < this.Weights.Count; ++index) writer.Write( this.Weights[index] );
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try { this.Port.Unpack( reader ); }
			catch( Exception ) { throw new MessageUnpackException("Port"); }
			// Reads as many values as the list currently holds and overwrites them in place. A
			// short stream fails here as a MessageUnpackException naming "Weights".
			try { for(int index = 0; index < this.Weights.Count; ++index) this.Weights[index] = reader.ReadUInt16(); }
			catch( Exception ) { throw new MessageUnpackException("Weights"); }
		}
		
		public virtual Int32 GetByteLength()
		{
			int length = 0;
			
			length += 8;
			length += 14;
			
			return length;
		}
	}
}
