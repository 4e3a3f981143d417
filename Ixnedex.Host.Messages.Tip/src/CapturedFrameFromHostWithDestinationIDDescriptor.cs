/*
 * Describes a response-only message with ID 0x8024 to the message framework; its body is a Source
 * label, a 16-bit DestID and the captured frame bytes. The descriptor names
 * CapturedFrameFromHostWithDestinationIDMessage as its response type. It supplies three private
 * field descriptors that read and write that message's Source, DestID and Frame properties through
 * an untyped parent. Each accessor throws ArgumentNullException for a null parent and
 * ArgumentException for any other type, so callers must pass the message object itself.
 */
using System;
using Ixnedex.Host.MessageFramework;
 using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace  Ixnedex.Host.Messages.Tip
{

 internal  sealed  class CapturedFrameFromHostWithDestinationIDDescriptor : MessageDescriptor
 {
  /// <summary>
  /// No request type is given, so this descriptor only describes a response-side message.
  /// </summary>
  public override Type  RequestType
  { 
   get{ return null; }
  }

  public override  Type ResponseType
  {
   get{ return typeof(CapturedFrameFromHostWithDestinationIDMessage);}
  }

  /// <summary>
  /// This ID matches the value the message class returns from its explicit IMessagePart.MessageID,
  /// and the two types are paired through ResponseType.
  /// </summary>
  public override  ushort MessageID
  {
   get{ return 0x8024; }
  }
  public override  string ShortName
  {
   get{ return "CapturedFrameFromHostWithDestinationID";}
  }
  public override  string LongName
  {
   get{ return "Captured Frame from Host with Destination ID" ;}
  }
  public override  string Description
  {
   get{ return "A frame that was captured by the OLT and sent to the host (including destination info)" ;}
  }

  public override ICategory Category { get { return Categories.Classification;} }

  /// <summary>
  /// Both converter lists are empty, and each read builds a new empty array, so callers iterate
  /// nothing and share no instance.
  /// </summary>
  public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }

  public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

	#region Methods
	/// <summary>
	/// GetAllFields and GetResponseFields return the same three fields in the same order: Source,
	/// DestID, Frame. That is also the order the message packs them, so adding a field means
	/// updating both lists and Pack and Unpack together.
	/// </summary>
	public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
	{
		return new IFieldDescriptor[] {new SourceResponseFieldDescriptor(), new DestIDResponseFieldDescriptor(), new FrameResponseFieldDescriptor() };
	}
	public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		return new IFieldDescriptor[] {new SourceResponseFieldDescriptor(), new DestIDResponseFieldDescriptor(), new FrameResponseFieldDescriptor() };
	}
	#endregion

	#region Internal Classes

	/// <summary>
	/// Exposes the message's Source label. GetValue returns the stored object itself, and SetValue
	/// goes through the message's setter, which throws ArgumentNullException for a null label.
	/// </summary>
	private class SourceResponseFieldDescriptor : FieldDescriptor<TaggedLabelBase>
	{
		public override string ShortName { get { return "Source"; } }
		public override string LongName { get { return "Source"; } }
		public override string Description { get { return "The source of the frame"; } }

		public override TaggedLabelBase GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			// The message class is sealed, so IsAssignableFrom here accepts only that exact type.
			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((CapturedFrameFromHostWithDestinationIDMessage)parent).Source;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, TaggedLabelBase value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				((CapturedFrameFromHostWithDestinationIDMessage)parent).Source = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// DestID is a ushort and neither this descriptor nor the message setter checks it, so any
	/// value from 0 to 65535 is stored as given.
	/// </summary>
	private class DestIDResponseFieldDescriptor : FieldDescriptor<ushort>
	{
		public override string ShortName { get { return "DestID"; } }
		public override string LongName { get { return "Dest I D"; } }
		public override string Description { get { return "The destination ID related to the frame"; } }

		public override ushort GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((CapturedFrameFromHostWithDestinationIDMessage)parent).DestID;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, ushort value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				((CapturedFrameFromHostWithDestinationIDMessage)parent).DestID = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// Setting Frame replaces the whole byte list. The message setter throws ArgumentNullException
	/// for null and ArgumentException unless the new list has the same MinimumEntries and
	/// MaximumEntries as the current one.
	/// </summary>
	private class FrameResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
	{
		public override string ShortName { get { return "Frame"; } }
		public override string LongName { get { return "Frame"; } }
		public override string Description { get { return "The frame that was captured"; } }

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>(null, null, null, null);
		}
		public override BoundedList<byte> GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((CapturedFrameFromHostWithDestinationIDMessage)parent).Frame;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, BoundedList<byte> value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(CapturedFrameFromHostWithDestinationIDMessage).IsAssignableFrom(parent.GetType())))
			{
				((CapturedFrameFromHostWithDestinationIDMessage)parent).Frame = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion
 }
}
