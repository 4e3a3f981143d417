/*
 * Defines the response for developer test message 223, whose payload is a bare run of bytes, and
 * the descriptor that exposes it together with the ResponseLengths field of the matching request
 * type. The response has no length prefix: Pack writes each byte in order, and Unpack reads bytes
 * until the reader's stream ends. Because of that, Unpack needs a stream whose Position and Length
 * are available and which holds only this message's payload. The descriptor marks the message as
 * Ignored, files it under the Developer category and offers no converters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	using MessageFramework;
	
	public sealed class TestMultiResponseResponse : PackableBase, IMessageResponse, IEquatable<TestMultiResponseResponse>
	{
		/// <summary>
		/// Starts empty and is never null, because the constructor creates it and the setter
		/// rejects null.
		/// </summary>
		private BoundedList<byte> recData;
		ushort IMessagePart.MessageID { get { return 223; } }

		public TestMultiResponseResponse() : base()
		{
			recData = new BoundedList<byte>();
		}

		public BoundedList<byte> RecData
		{	
			get { return recData; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				// A replacement list must keep the same minimum and maximum entry bounds as the
				// list it replaces.
				if ((value.MinimumEntries != recData.MinimumEntries) || (value.MaximumEntries != recData.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				recData = value;
			}
		}
		
		public bool Equals(TestMultiResponseResponse other)
		{
			if (other == null)
				return false;
			return RecData.EntriesEqual(other.RecData);
		}
			
		/// <summary>
		/// Writes only the data bytes, with no count before them, so the payload length is exactly
		/// RecData.Count.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			for (int i = 0; i < RecData.Count; i++)
				writer.Write(RecData[i]);
		}
		
		/// <summary>
		/// Clears the list and then reads one byte at a time until the stream's position reaches
		/// its length; for example, a stream with 5 bytes left yields 5 entries, and an empty
		/// stream leaves RecData empty.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			RecData.Clear();
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				var newRecData = reader.ReadByte();
				RecData.Add(newRecData);
			}
		}
		
		/// <summary>
		/// The byte length equals the entry count, since each entry is one byte and nothing else is
		/// written.
		/// </summary>
		public int GetByteLength()
		{
			var total = 0;
			total += RecData.Count;
			return total;
		}
		
		/// <summary>
		/// The clone gets its own copy of the list, assigned through the setter so the bound check
		/// applies.
		/// </summary>
		public TestMultiResponseResponse Clone()
		{
			var retval = new TestMultiResponseResponse();
			retval.RecData = RecData.Clone();
			return retval;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

	}

	/// <summary>
	/// The request side is typed as TestMultiResponseRequest, which these field descriptors reach
	/// through its ResponseLengths property.
	/// </summary>
	internal sealed class TestMultiResponseDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(TestMultiResponseRequest); } }
		public override Type ResponseType { get { return typeof(TestMultiResponseResponse); } }
		public override ushort MessageID { get { return 223; } }
		public override string ShortName { get { return "TestMultiResponse"; } }
		public override string LongName { get { return "Test Multi Response"; } }
		public override string Description { get { return "Test OLT multi-part message responses"; } }
		public override ICategory Category { get { return Categories.Developer; } }
		public override MessageOptions Options { get { return MessageOptions.Ignored; } }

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
				new ResponseLengthsRequestFieldDescriptor(),
				new RecDataResponseFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ResponseLengthsRequestFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new RecDataResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The field is a list of ushort lengths on the request; only a TestMultiResponseRequest
		/// parent is accepted, and any other type throws ArgumentException.
		/// </summary>
		class ResponseLengthsRequestFieldDescriptor : FieldDescriptor<BoundedList<ushort>>
		{
			public override string ShortName { get { return "ResponseLengths"; } }
			public override string LongName { get { return "Response Lengths"; } }
			public override string Description { get { return "The total size of the message to be split up and returned (the sum of these values)"; } }

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<ushort>();
			}

			public override BoundedList<ushort> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is TestMultiResponseRequest)
					return ((TestMultiResponseRequest)parent).ResponseLengths;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, BoundedList<ushort> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is TestMultiResponseRequest)
					((TestMultiResponseRequest)parent).ResponseLengths = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Shows the received bytes in decimal; only a TestMultiResponseResponse parent is
		/// accepted, and any other type throws ArgumentException.
		/// </summary>
		class RecDataResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName { get { return "RecData"; } }
			public override string LongName { get { return "Rec Data"; } }
			public override string Description { get { return "The received data -- should be incrementing bytes"; } }
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Decimal; } }

			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>();
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is TestMultiResponseResponse)
					return ((TestMultiResponseResponse)parent).RecData;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent is TestMultiResponseResponse)
					((TestMultiResponseResponse)parent).RecData = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
