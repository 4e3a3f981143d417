using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provisions user-defined domain for specific mode and sets membership table sizes.
	/// </summary>
	public class SetDomainVersion2ResponseBase : PackableNotifyBase, IEquatable<SetDomainVersion2ResponseBase>
	{
		/// <summary>
		/// The response carries only the domain ID. The request's SendResult uses it to confirm
		/// that the reply matches.
		/// </summary>
		private UInt16 id;
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2ResponseBase class. This also
		/// sets all fields to their minimum or default values.
		/// </summary>
		public SetDomainVersion2ResponseBase()
		{
			this.id = 0;
		}
		
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2ResponseBase class. This
		/// allows all fields to be set at construction time.
		/// </summary>
		/// <param name="id">
		/// A <see cref="UInt16"/>
		/// </param>
		public SetDomainVersion2ResponseBase(UInt16 id)
			: this()
		{
			this.Id = id;
		}
		
		
		/// <summary>
		/// ID field (User-defined domain).
		/// </summary>
		public UInt16 Id
		{
			get { return this.id; }
			set
			{
				if(value == this.Id)
					return;

				this.id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Id"));
			}
		}

		
		
		/// <summary>
		/// Tests for equality between all fields of this and the fields of the parameter object.
		/// </summary>
		/// <param name="other">
		/// An object to compare to.
		/// </param>
		/// <returns>
		/// True if the values are all the same, false otherwise
		/// </returns>
		public Boolean Equals(SetDomainVersion2ResponseBase other)
		{
			if(!(other != null))
				return false;
			
			if(!Id.Equals(other.Id))
				return false;


			return true;
		}
		
		/// <summary>
		/// Packs the contents of the object into a byte array.
		/// </summary>
		/// <remarks>
		///	Usage:
		///	  MessagePart msg = new MessageClass();
		///	  byte[] bytes = Pack(msg);
		/// </remarks>
		/// <param name="writer">
		/// The BinaryWriter used to write the object's byte representation to.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The response on the wire is just the 2-byte Id, matching GetByteLength below.
			writer.Write(Id);
		}
        
		/// <summary>
		/// Unpacks the contents of a byte array into this object.
		/// </summary>
		/// <remarks>
		/// Usage:
		///   Message msg = new MessageClass();
		///   msg.Unpack(bytes);
		/// </remarks>
		/// <param name="reader">
		/// The BinaryReader streaming the input data.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// A short read is rethrown as a MessageUnpackException naming Id.
			try				{ Id = reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("Id"); }
			
		}

		/// <summary>
		/// Length of the message, in bytes.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			Int32 length = 0;
			// The length is always 2 bytes.
			length += 2;// Id

			return length;
		}
	}
}
