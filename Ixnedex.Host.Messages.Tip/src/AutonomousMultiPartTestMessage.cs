/*
 * Carries one autonomous message with ID 0x8017 whose whole body is a run of raw bytes, and
 * describes it to the message framework. Unpack drains every remaining byte of the reader into
 * RecData, and Pack writes the bytes back with no length prefix, so the body length is known only
 * from where the message ends. The descriptor reports no request type and exposes RecData as its
 * only field. It reads and writes that field through the message's property, so the setter's
 * checks also guard edits made through the framework. The ID returned by the message and the ID
 * returned by its descriptor must stay equal.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip
{
	// Begin Message AutonomousMultiPartTest
	/// <summary>
	/// Autonomous message that is received as the result of a &apos;TkOltMultiPartAutonomousTest&apos;
	/// </summary>
	public sealed class AutonomousMultiPartTestMessage : PackableBase, IMessageResponse, IEquatable<AutonomousMultiPartTestMessage>
	{
		#region Constructor
		public AutonomousMultiPartTestMessage()
		{
			// Starts with an empty list whose MinimumEntries and MaximumEntries become the bounds
			// that every later replacement list must match.
			recData = new BoundedList<byte>();
		}
		#endregion
	
		#region Field Declarations
		private BoundedList<byte> recData;

		#endregion

		#region Properties

		#region Field RecData (BoundedList(byte))
		public BoundedList<byte> RecData
		{
			get { return recData; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list with different bounds is rejected, so the bounds set in the
				// constructor stay fixed for the life of the message.
				if ((value.MinimumEntries != this.recData.MinimumEntries)||(value.MaximumEntries != this.recData.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				recData = value; 
			}
		}
		#endregion
		#endregion

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return 0x8017;}
		}
		#endregion

		#region IEquatable<AutonomousMultiPartTestMessage> Members

		public bool Equals(AutonomousMultiPartTestMessage other)
		{
			if ((object)other == null) { return false; }
			// Only the byte entries take part; two messages holding the same bytes are equal.
			return this.RecData.EntriesEqual(other.RecData);
		}
		#endregion
		#region IPackable Methods
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Each byte goes out as one raw byte with no count in front, so a reader can tell the
			// length only from the end of the stream.
			for (int index = 0; index < this.RecData.Count; index++) 
			{ 
				writer.Write(this.RecData[index]); 
			}
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Clearing first lets one instance be reused for several reads without keeping bytes
			// from an earlier message.
			this.RecData.Clear();
			// Reads until the end of the underlying stream, so this message must be the last thing
			// in it, and Position and Length need a seekable stream; an empty body leaves RecData
			// empty.
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				byte value = reader.ReadByte();
				this.RecData.Add(value);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int result = 0;
			// One byte per entry, so a body of 12 bytes gives 12.
			result += this.RecData.Count * 1;
			return result;
		}
		#endregion
		#region IMessageCloneable<Foo> Members

		public AutonomousMultiPartTestMessage Clone()
		{
			AutonomousMultiPartTestMessage result = new AutonomousMultiPartTestMessage();
			// The clone goes through the setter, so it must keep the bounds of the new instance's
			// default list or an ArgumentException is thrown.
			result.RecData = this.RecData.Clone(); 
			return result;
		}

		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
	// End Message

	#region AutonomousMultiPartTestDescriptor

	internal sealed class AutonomousMultiPartTestDescriptor : MessageDescriptor
	{
		#region Message Descriptor members

		public override Type RequestType
		{
			// No Request for this Message
			get { return null; }
		}

		public override Type ResponseType
		{
			get { return typeof(AutonomousMultiPartTestMessage); }
		}

		public override UInt16 MessageID
		{
			get { return 0x8017;}
		}
		
		public override string ShortName
		{
			get { return "AutonomousMultiPartTest";}
		}

		public override string LongName
		{
			get { return "Autonomous Multi Part Test";}
		}

		public override string Description
		{
			get { return "Autonomous message that is received as the result of a 'TkOltMultiPartAutonomousTest'";}
		}

		public override ICategory Category
		{
			get { return Categories.Developer;}
		}

		public override MessageOptions Options
		{
			// Marks this message as multi-part; the other descriptors in these files do not
			// override Options.
			get { return MessageOptions.MultiPartMessage;}
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {};}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {};}
		}


		/// <summary>
		/// Builds a new array on each call, holding the same single field that GetResponseFields
		/// returns.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new RecDataResponseFieldDescriptor(),};

			return fields;

		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new RecDataResponseFieldDescriptor(),
};
			return fields;
		}


		#endregion

		#region Concrete Field Descriptors


		#region RecDataResponseFieldDescriptor

		private class RecDataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
		{
			#region FieldDescriptor members
			public override string ShortName
			{
				get{return "RecData";}
			}

			public override string LongName
			{
				get{return "Rec Data";}
			}
			
			public override string Description
			{
				get{return "The received data -- should be incrementing bytes";}
			}

			public override FieldDisplayMode DisplayMode
			{
				get{return FieldDisplayMode.HexArray;}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(null, null);
			}


			/// <summary>
			/// A null parent gives ArgumentNullException and a parent of any other type gives
			/// ArgumentException.
			/// </summary>
			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && (typeof(AutonomousMultiPartTestMessage).IsAssignableFrom(parent.GetType()))) 
				{
					return ((AutonomousMultiPartTestMessage)parent).RecData;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Assigning through the RecData property keeps its null and bounds checks, so an
				// unsuitable list throws here instead of being stored.
				if ((parent != null) && (typeof(AutonomousMultiPartTestMessage).IsAssignableFrom(parent.GetType()))) 
				{
					((AutonomousMultiPartTestMessage)parent).RecData = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

				#endregion
		}		
		#endregion

		#endregion

	}
	#endregion

}
