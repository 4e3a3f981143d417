// *********************************************************************
// Auto-generated code. Do not edit.
// *********************************************************************

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class TestTaggedLabelsResponse : PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<TestTaggedLabelsResponse>
	{
		private BoundedList<byte> oltResponse;
		public TestTaggedLabelsResponse()
			: base()
		{
			oltResponse = new BoundedList<byte>();
		}

		public BoundedList<byte> OltResponse
		{
			get
			{
				return oltResponse;
			}
			set
			{
				if (value == OltResponse)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != oltResponse.MinimumEntries || value.MaximumEntries != oltResponse.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				oltResponse = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"OltResponse"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 641;
			}
		}

		public bool Equals(TestTaggedLabelsResponse other)
		{
			if (other == null)
				return false;
			return OltResponse.EntriesEqual(other.OltResponse);
		}

		public override void Pack(BinaryWriter writer)
		{
			for (int index = 0; index < OltResponse.Count; index++)
				writer.Write(OltResponse[index]);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				OltResponse.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte entry = reader.ReadByte();
					OltResponse.Add(entry);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"OltResponse");
			}
		}

		public virtual int GetByteLength()
		{
			int byteLength = 0;
			byteLength += OltResponse.Count;
			return byteLength;
		}

		public TestTaggedLabelsResponse Clone()
		{
			TestTaggedLabelsResponse other = new TestTaggedLabelsResponse();
			other.OltResponse = OltResponse.Clone();
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
