/*
 * Models an unsolicited message from the OLT that carries a captured frame and a tagged label
 * giving its source, together with the descriptor and field descriptors that expose it. The
 * descriptor passes a null request type, so it is a response-side message only, with ID 0x8015. On
 * the wire, the label comes first and the raw frame bytes follow up to the end of the stream, with
 * no count field. Because of that, the frame length on Unpack is whatever remains of the stream
 * after the label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Both properties are never null: the constructor sets defaults and the setters reject null.
	/// </summary>
	public class CapturedFrameToHostMessage : PackableNotifyBase, IMessageResponse, IEquatable<CapturedFrameToHostMessage>
	{
	    private	TaggedLabelBase	source;
	    private	BoundedList<byte>	frame;

	    public CapturedFrameToHostMessage()
	    {
	        // TaggedLabelUnknown is the default until a real label is set or unpacked.
	        source = new TaggedLabelUnknown();
	        frame = new BoundedList<byte>();
	    }

	    public TaggedLabelBase Source
	    {
	        get { return source; }
	        set
	        {
	            // A value equal to the current one under == returns early, so no change event is
	            // raised; null throws.
	            if (value == Source)
	                return;
	            if (value == null)
	                throw new ArgumentNullException();
	            source = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("Source"));
	        }
	    }

	    public BoundedList<byte> Frame
	    {
	        get { return frame; }
	        set
	        {
	            if (value == Frame)
	                return;
	            if (value == null)
	                throw new ArgumentNullException();
	            // A replacement list must keep the same MinimumEntries and MaximumEntries, so
	            // assigning a list cannot change the allowed frame size range.
	            if (value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
	                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
	            frame = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
	        }
	    }

	    ushort IMessagePart.MessageID { get { return CapturedFrameToHostDescriptor.MESSAGEID; } }

	    public bool Equals(CapturedFrameToHostMessage other)
	    {
	        if (other == null)
	            return false;
	        // Compares the labels with Equals and the frames entry by entry rather than by
	        // reference.
	        return Source.Equals(other.Source) && Frame.EntriesEqual(other.Frame);
	    }

	    public override void Pack(BinaryWriter writer)
	    {
	        // Writes the label, then each frame byte; no length is written, matching what Unpack
	        // reads.
	        Source.Pack(writer);
	        for (int i = 0; i < Frame.Count; i++)
	            writer.Write(Frame[i]);
	    }

	    public override void Unpack(BinaryReader reader)
	    {
	        try
	        {
	            // The static factory reads the label from the stream and returns the label object;
	            // a failure is rethrown with "Source" as the failing field.
	            Source = TaggedLabelBase.StaticUnpack(reader);
	        }
	        catch (MessageUnpackException e)
	        {
	            throw new MessageUnpackException("Source", e.FailurePath);
	        }

	        try
	        {
	            // Reads bytes until the stream ends. For example, if the label takes 6 bytes of a
	            // 64-byte stream, Frame gets 58 bytes. This needs a stream that supports Position
	            // and Length.
	            Frame.Clear();
	            while (reader.BaseStream.Position < reader.BaseStream.Length)
	            {
	                byte element = reader.ReadByte();
	                Frame.Add(element);
	            }
	        }
	        catch (Exception)
	        {
	            // Any exception from reading, stream access or adding to the list is reported as a
	            // failure at Frame, and the inner failure path is dropped.
	            throw new MessageUnpackException("Frame");
	        }
	    }

	    /// <summary>
	    /// One byte per frame entry plus the label's own length, matching what Pack writes.
	    /// </summary>
	    public virtual int GetByteLength()
	    {
	        int length = 0;
	        length += Source.GetByteLength();
	        length += Frame.Count;
	        return length;
	    }

	    /// <summary>
	    /// Goes through the setters, so the cloned Frame must keep the same bounds or the Frame
	    /// setter throws.
	    /// </summary>
	    public CapturedFrameToHostMessage Clone()
	    {
	        CapturedFrameToHostMessage obj = new CapturedFrameToHostMessage();
	        obj.Source = (TaggedLabelBase)Source.Clone();
	        obj.Frame = Frame.Clone();
	        return obj;
	    }

	    object ICloneable.Clone()
	    {
	        return Clone();
	    }
	}

	class CapturedFrameToHostDescriptor : MessageDescriptor
	{
	    public CapturedFrameToHostDescriptor()
	        : base(null, typeof(CapturedFrameToHostMessage), MESSAGEID, "CapturedFrameToHost", "Captured Frame To Host", "A frame that was captured by the OLT and sent to the host", Categories.Classification)
	    {
	    }
	    /// <summary>
	    /// 0x8015 is used both as the descriptor ID and as the message's MessageID.
	    /// </summary>
	    internal const ushort MESSAGEID = 0x8015;

	    public override IEnumerable<IMessageConverter> RequestConverters
	    {
	        get
	        {
	            return new IMessageConverter[]
	            {
	            };
	        }
	    }

	    public override IEnumerable<IMessageConverter> ResponseConverters
	    {
	        get
	        {
	            return new IMessageConverter[]
	            {
	            };
	        }
	    }

	    public override IEnumerable<IFieldDescriptor> GetAllFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new CapturedFrameToHost_Response_SourceFieldDescriptor(),
	                new CapturedFrameToHost_Response_FrameFieldDescriptor(),
	        };
	    }

	    public override IEnumerable<IFieldDescriptor> GetResponseFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new CapturedFrameToHost_Response_SourceFieldDescriptor(),
	                new CapturedFrameToHost_Response_FrameFieldDescriptor(),
	        };
	    }
	}

	class CapturedFrameToHost_Response_SourceFieldDescriptor : FieldDescriptor<TaggedLabelBase, CapturedFrameToHostMessage>
	{
	    public CapturedFrameToHost_Response_SourceFieldDescriptor()
	        : base("Source", "Source", "The source of the frame")
	    {
	    }

	    public override TaggedLabelBase GetValue(CapturedFrameToHostMessage parent)
	    {
	        return parent.Source;
	    }

	    public override void SetValue(CapturedFrameToHostMessage parent, TaggedLabelBase value)
	    {
	        parent.Source = value;
	    }
	}

	class CapturedFrameToHost_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, CapturedFrameToHostMessage>
	{
	    public CapturedFrameToHost_Response_FrameFieldDescriptor()
	        : base("Frame", "Frame", "The frame that was captured")
	    {
	    }

	    public override IListFieldInfo GetListInfo()
	    {
	        // No count field or other list settings, consistent with the frame having no length on
	        // the wire.
	        return new ListFieldInfo<byte>(null, null, null, null);
	    }

	    public override BoundedList<byte> GetValue(CapturedFrameToHostMessage parent)
	    {
	        return parent.Frame;
	    }

	    public override void SetValue(CapturedFrameToHostMessage parent, BoundedList<byte> value)
	    {
	        parent.Frame = value;
	    }
	}

}
