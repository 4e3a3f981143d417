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

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class TestTaggedLabelsUtil : PackableNotifyBase, ICloneable, IEquatable<TestTaggedLabelsUtil>
	{
		private OltCommunicationLib.OltCommunication olt;
		private Structures.TaggedLabel kindToTest;
		private byte mismatchedLabelType;
		private BoundedList<byte> output;
		private BoundedList<byte> oltResponse;
		public TestTaggedLabelsUtil(OltCommunicationLib.OltCommunication olt)
			: base()
		{
			ReInitializeOltConnection(olt);
			kindToTest = Structures.TaggedLabel.Empty;
			mismatchedLabelType = 0;
			output = new BoundedList<byte>();
			oltResponse = new BoundedList<byte>();
		}

		public TestTaggedLabelsUtil()
			: this(null)
		{
		}

		public Structures.TaggedLabel KindToTest
		{
			get
			{
				return kindToTest;
			}
			set
			{
				if (value == KindToTest)
					return;
				kindToTest = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"KindToTest"));
			}
		}

		public byte MismatchedLabelType
		{
			get
			{
				return mismatchedLabelType;
			}
			set
			{
				if (value == MismatchedLabelType)
					return;
				mismatchedLabelType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"MismatchedLabelType"));
			}
		}

		public BoundedList<byte> Output
		{
			get
			{
				return output;
			}
			set
			{
				if (value == Output)
					return;
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != output.MinimumEntries || value.MaximumEntries != output.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				output = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(@"Output"));
			}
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

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		public TestTaggedLabelsRequest.SendResult TrySend()
		{
			TestTaggedLabelsRequest request = new TestTaggedLabelsRequest();
			request.KindToTest = KindToTest;
			request.MismatchedLabelType = MismatchedLabelType;
			request.Output = Output;
			TestTaggedLabelsRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				OltResponse = result.Response.OltResponse;
			}
			return result;
		}

		public TestTaggedLabelsUtil Clone()
		{
			TestTaggedLabelsUtil other = new TestTaggedLabelsUtil(olt);
			other.KindToTest = KindToTest;
			other.MismatchedLabelType = MismatchedLabelType;
			other.Output = Output.Clone();
			other.OltResponse = OltResponse.Clone();
			return other;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(TestTaggedLabelsUtil other)
		{
			if (other == null)
				return false;
			return KindToTest.Equals(other.KindToTest)
				 && MismatchedLabelType.Equals(other.MismatchedLabelType)
				 && Output.EntriesEqual(other.Output)
				 && OltResponse.EntriesEqual(other.OltResponse)
				 && true;
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)KindToTest);
			writer.Write(MismatchedLabelType);
			writer.Write((ushort)Output.Count);
			for (int index = 0; index < Output.Count; index++)
				writer.Write(Output[index]);
			for (int index = 0; index < OltResponse.Count; index++)
				writer.Write(OltResponse[index]);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				KindToTest = (Structures.TaggedLabel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"KindToTest");
			}
			try
			{
				MismatchedLabelType = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"MismatchedLabelType");
			}
			try
			{
				Output.Clear();
				ushort count = reader.ReadUInt16();
				while (Output.Count < count)
				{
					byte entry = reader.ReadByte();
					Output.Add(entry);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"Output");
			}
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
	}
}
