using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get ONU Queue Rate Control Request Base
	/// Base class containing message parameters not linked to the message ID or opcode.
	/// </summary>
	public class GetOnuQueueRateControlRequestBase : PackableNotifyBase, IEquatable<GetOnuQueueRateControlRequestBase>
	{
		private MacAddress onu;
		

        /// <summary>
        /// Create a new object initialized to default values.
        /// </summary>
		public GetOnuQueueRateControlRequestBase()
		{
			onu = new MacAddress();
		}
		
        /// <summary>
        /// Create a new object and fill in the values.
        /// </summary>
		public GetOnuQueueRateControlRequestBase(MacAddress onu):this()
		{
			// Going through the setter means a null MAC address throws here rather than being
			// stored.
			Onu = onu;
		}
		
		/// <summary>
		/// MAC address of this ONU
		/// Observable property - fires PropertyChanged("Onu") when changed.
		/// </summary>
		public MacAddress Onu
		{
			get{return onu;}
			set{
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();
				
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		
		/// <summary>
		/// Compare if all the values of this and other are equal. 
		/// List properties are compared element by element
		/// </summary>
		public bool Equals(GetOnuQueueRateControlRequestBase other)
		{
			if (other == null)
				return false;
				
			return Onu.Equals(other.Onu);
		}
		
		/// <summary>
		/// Convert this object's data to a byte array
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Onu.Pack(writer);
		}
		
		/// <summary>
		/// Convert a byte array to this object's data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Any read failure is reported as a failure of the "Onu" field, and the inner
			// exception is not kept.
			try{ Onu.Unpack(reader); }
			catch (Exception){
			    throw new MessageUnpackException("Onu");
			}
		}
        /// <summary>
        /// Get the number of bytes expected to encode this object.
        /// </summary>
		public virtual int GetByteLength()
		{
			int bytes = 0;
			
			// Six bytes for the MAC address, the only field in this request.
			bytes += 6;
			
			return bytes;
		}
	}
}
