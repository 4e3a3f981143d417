/*
 * Defines the PIO test request message and the field descriptors that expose its four values by
 * name. The request holds Stuff, Align, FrameLen and AddTag, packs them in that order into six
 * bytes, and is sent over an OltCommunication together with an empty PioTestResponse. Each TrySend
 * overload wraps the raw reply in a typed SendResult. The matching Send overload also calls
 * ThrowErrorExceptions on that result before returning it.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Each descriptor pairs a field name, display name and description with a getter and setter on
	/// PioTestRequest. The four classes differ only in field and type.
	/// </summary>
	internal class PioTest_Request_StuffFieldDescriptor : FieldDescriptor<bool, PioTestRequest>
	{
		public PioTest_Request_StuffFieldDescriptor() : base("Stuff", "Stuff", "Stuff 3711 stuffing tag?") { }
		public override bool GetValue(PioTestRequest parent) { return parent.Stuff; }
		public override void SetValue(PioTestRequest parent, bool value) { parent.Stuff = value; }
	}
	
	internal class PioTest_Request_AlignFieldDescriptor : FieldDescriptor<byte, PioTestRequest>
	{
		public PioTest_Request_AlignFieldDescriptor() : base("Align", "Align", "Stuff alignment offset?") { }
		public override byte GetValue(PioTestRequest parent) { return parent.Align; }
		public override void SetValue(PioTestRequest parent, byte value) { parent.Align = value; }
	}
	
	internal class PioTest_Request_FrameLenFieldDescriptor : FieldDescriptor<ushort, PioTestRequest>
	{
		public PioTest_Request_FrameLenFieldDescriptor() : base("FrameLen", "Frame Len", "Length of frame to send?") { }
		public override ushort GetValue(PioTestRequest parent) { return parent.FrameLen; }
		public override void SetValue(PioTestRequest parent, ushort value) { parent.FrameLen = value; }
	}
	
	internal class PioTest_Request_AddTagFieldDescriptor : FieldDescriptor<ushort, PioTestRequest>
	{
		public PioTest_Request_AddTagFieldDescriptor() : base("AddTag", "Add Tag", "If non zero this is the VLAN id to insert") { }
		public override ushort GetValue(PioTestRequest parent) { return parent.AddTag; }
		public override void SetValue(PioTestRequest parent, ushort value) { parent.AddTag = value; }
	}
	

	public class PioTestRequest : PackableNotifyBase, IMessageRequest, IBytePackable, ICloneable, IEquatable<PioTestRequest>
	{
		private bool stuff;
		private byte align;
		private ushort frameLen;
		private ushort addTag;

		public PioTestRequest()
		{	
			stuff = false;
			align = 0;
			frameLen = 0;
			addTag = 0;
		}
		
		/// <summary>
		/// Assigns through the properties after this() has zeroed the fields, so a non-default
		/// argument raises PropertyChanged even during construction.
		/// </summary>
		public PioTestRequest(
		bool stuff,
		byte align,
		ushort frameLen,
		ushort addTag ) : this()
		{
			Stuff = stuff;
			Align = align;
			FrameLen = frameLen;
			AddTag = addTag;
		}
		

		public bool Stuff
		{
			get { return stuff; }
			set
			{
				// An unchanged value returns early, so PropertyChanged is raised only on real
				// changes.
				if (value == Stuff) return;
				
				stuff = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Stuff"));
			}
		}
		
		public byte Align
		{
			get { return align; }
			set
			{
				if (value == Align) return;
				
				align = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Align"));
			}
		}
		
		public ushort FrameLen
		{
			get { return frameLen; }
			set
			{
				if (value == FrameLen) return;
				
				frameLen = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FrameLen"));
			}
		}
		
		public ushort AddTag
		{
			get { return addTag; }
			set
			{
				if (value == AddTag) return;
				
				addTag = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AddTag"));
			}
		}
		
		/// <summary>
		/// Same ID that PioTestDescriptor registers and that PioTestResponse reports.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 326; } }

		public SendResult TrySend(OltCommunication olt)
		{
			// A new, empty PioTestResponse is handed to the connection with every send. TrySend
			// does not check for errors, so the caller must inspect the result or use Send
			// instead.
			return new SendResult(olt.Send(this, new PioTestResponse()));
		}
		
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Same as TrySend(olt), but forwards a TimeSpan timeout. The int overload below takes
		/// milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new PioTestResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new PioTestResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Wraps the untyped send response and casts Request and Response back to the PIO test
		/// types. The constructor is internal, so only the send methods here create it.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }
			
			public new PioTestRequest Request
			{
				get { return (PioTestRequest)base.Request; }
			}
			
			public new PioTestResponse Response
			{
				get { return (PioTestResponse)base.Response; }
			}
		}

		public bool Equals(PioTestRequest other)
		{
			if (other == null) return false;
			return Stuff.Equals(other.Stuff)
			    && Align.Equals(other.Align)
			    && FrameLen.Equals(other.FrameLen)
			    && AddTag.Equals(other.AddTag);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Wire order is Stuff (1), Align (1), FrameLen (2), AddTag (2), with each ushort
			// little-endian as BinaryWriter writes it.
			writer.Write(Stuff);
			writer.Write(Align);
			writer.Write(FrameLen);
			writer.Write(AddTag);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// A failed read, such as EndOfStreamException on a short stream, is rethrown as
			// MessageUnpackException naming the field. Fields read before the failure keep their
			// values.
			try
			{
				Stuff = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Stuff");
			}
			try
			{
				Align = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Align");
			}
			try
			{
				FrameLen = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FrameLen");
			}
			try
			{
				AddTag = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AddTag");
			}
		}
	
		/// <summary>
		/// Counts one byte each for Stuff and Align and two each for FrameLen and AddTag: 1+1+2+2 =
		/// 6, which matches what Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0; 
			length += 1;
			length += 1;
			length += 2;
			length += 2;
			return length;
		}
	
		/// <summary>
		/// Copies the four values onto a new instance. All four are value types, so the copy is
		/// independent of this one.
		/// </summary>
		public PioTestRequest Clone()
		{
			PioTestRequest target = new PioTestRequest(); 
			target.Stuff = Stuff;
			target.Align = Align;
			target.FrameLen = FrameLen;
			target.AddTag = AddTag;
			return target;
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}

	}
}
