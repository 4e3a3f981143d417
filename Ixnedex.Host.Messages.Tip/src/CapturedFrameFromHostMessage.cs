/*
 * Carries message 0x8015, a captured frame tagged with its source label, together with the
 * descriptor that exposes its two fields to the framework. The body is the Source label followed
 * by the frame bytes, and Pack and Unpack must keep that order. The frame has no length prefix, so
 * Unpack takes every byte after the label up to the end of the stream. GetByteLength adds the
 * label's own length to one byte per frame entry. Both field descriptors read and write through
 * the message's properties, so the null and bounds checks there also apply to framework edits.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	// Begin Message CapturedFrameFromHost
	/// <summary>
	/// A frame that was captured by the OLT and sent to the host
	/// </summary>
	public sealed class CapturedFrameFromHostMessage : PackableBase, IMessageResponse, IEquatable<CapturedFrameFromHostMessage>
	{
		#region Constructor
		public CapturedFrameFromHostMessage()
		{
			// Source starts as an unknown-type label until Unpack or a caller replaces it.
			source = new TaggedLabelUnknown();
			// The empty list's MinimumEntries and MaximumEntries fix the bounds that the Frame
			// setter enforces from now on.
			frame = new BoundedList<byte>();
		}
		#endregion
	
		#region Field Declarations
		private TaggedLabelBase source;
		private BoundedList<byte> frame;

		#endregion

		#region Properties

		#region Field Source (TaggedLabelBase)
		public TaggedLabelBase Source
		{
			get { return source; }
			set 
			{
				// Any non-null label is accepted; there is no bounds rule here, so a label of a
				// different concrete type can replace the current one.
				if (value == null)
					throw new ArgumentNullException();
				source = value; 
			}
		}
		#endregion

		#region Field Frame (BoundedList(byte))
		public BoundedList<byte> Frame
		{
			get { return frame; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();
				if ((value.MinimumEntries != this.frame.MinimumEntries)||(value.MaximumEntries != this.frame.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				frame = value; 
			}
		}
		#endregion
		#endregion

		#region IMessagePart Members

		UInt16 IMessagePart.MessageID
		{
			get { return 0x8015;}
		}
		#endregion

		#region IEquatable<CapturedFrameFromHostMessage> Members

		public bool Equals(CapturedFrameFromHostMessage other)
		{
			if ((object)other == null) { return false; }
			// Source is compared with the label's own Equals and Frame by its entries; both must
			// match.
			return this.Source.Equals(other.Source) 
				&& this.Frame.EntriesEqual(other.Frame);
		}
		#endregion
		#region IPackable Methods
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The label goes first because Unpack reads it first, and the frame loop finds only
			// where the frame ends, not where it begins.
			this.Source.Pack(writer);
			for (int index = 0; index < this.Frame.Count; index++) 
			{ 
				writer.Write(this.Frame[index]); 
			}
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Source is replaced by whatever label StaticUnpack returns from the stream; a null
			// result would make the setter throw.
			this.Source = TaggedLabelBase.StaticUnpack(reader);
			this.Frame.Clear();
			// Everything after the label is taken as the frame, so this message must end the
			// stream, and the stream must be seekable for Position and Length.
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				byte value = reader.ReadByte();
				this.Frame.Add(value);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int result = 0;
			result += this.Source.GetByteLength();
			// For example, a Source reporting 3 bytes and a 64-entry frame give 3 + 64 = 67.
			result += this.Frame.Count;
			return result;
		}
		#endregion
		#region IMessageCloneable<Foo> Members

		public CapturedFrameFromHostMessage Clone()
		{
			CapturedFrameFromHostMessage result = new CapturedFrameFromHostMessage();
			// The label's Clone returns object, so the cast back is needed; the frame clone then
			// goes through the setter's bounds check.
			result.Source = (TaggedLabelBase)this.Source.Clone();
			result.Frame = this.Frame.Clone();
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

	#region CapturedFrameFromHostDescriptor

	internal sealed class CapturedFrameFromHostDescriptor : MessageDescriptor
	{
		#region Message Descriptor members

		public override Type RequestType
		{
			// No Request for this Message
			get { return null; }
		}

		public override Type ResponseType
		{
			get { return typeof(CapturedFrameFromHostMessage); }
		}

		public override UInt16 MessageID
		{
			get { return 0x8015;}
		}
		
		public override string ShortName
		{
			get { return "CapturedFrameFromHost";}
		}

		public override string LongName
		{
			get { return "Captured Frame from Host";}
		}

		public override string Description
		{
			get { return "A frame that was captured by the OLT and sent to the host";}
		}

		public override ICategory Category
		{
			get { return Categories.Classification;}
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
		/// Builds a new array on each call, listing Source before Frame as in the body layout, the
		/// same as GetResponseFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new SourceResponseFieldDescriptor(),
				       new FrameResponseFieldDescriptor(),};

			return fields;

		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[] {
				       new SourceResponseFieldDescriptor(),
				       new FrameResponseFieldDescriptor(),
};
			return fields;
		}


		#endregion

		#region Concrete Field Descriptors


		#region SourceResponseFieldDescriptor

		private class SourceResponseFieldDescriptor : FieldDescriptor<TaggedLabelBase> 
		{
			#region FieldDescriptor members
			public override string ShortName
			{
				get{return "Source";}
			}

			public override string LongName
			{
				get{return "Source";}
			}
			
			public override string Description
			{
				get{return "The source of the frame";}
			}



			/// <summary>
			/// A null parent gives ArgumentNullException and a parent of any other type gives
			/// ArgumentException.
			/// </summary>
			public override TaggedLabelBase GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && (typeof(CapturedFrameFromHostMessage).IsAssignableFrom(parent.GetType()))) 
				{
					return ((CapturedFrameFromHostMessage)parent).Source;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Assigning through the Source property means a null label throws
				// ArgumentNullException instead of being stored.
				if ((parent != null) && (typeof(CapturedFrameFromHostMessage).IsAssignableFrom(parent.GetType()))) 
				{
					((CapturedFrameFromHostMessage)parent).Source = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

				#endregion
		}		
		#endregion

		#region FrameResponseFieldDescriptor

		private class FrameResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
		{
			#region FieldDescriptor members
			public override string ShortName
			{
				get{return "Frame";}
			}

			public override string LongName
			{
				get{return "Frame";}
			}
			
			public override string Description
			{
				get{return "The frame that was captured";}
			}

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(null, null);
			}


			/// <summary>
			/// Returns the message's own list, so changes made to it show up directly in the
			/// message.
			/// </summary>
			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if ((parent != null) && (typeof(CapturedFrameFromHostMessage).IsAssignableFrom(parent.GetType()))) 
				{
					return ((CapturedFrameFromHostMessage)parent).Frame;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Goes through the Frame setter, so a list with different MinimumEntries or
				// MaximumEntries throws ArgumentException.
				if ((parent != null) && (typeof(CapturedFrameFromHostMessage).IsAssignableFrom(parent.GetType()))) 
				{
					((CapturedFrameFromHostMessage)parent).Frame = value;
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
