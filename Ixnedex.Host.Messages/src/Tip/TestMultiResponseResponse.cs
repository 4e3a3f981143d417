/*
 * Response half of the test multi-response message, holding the received bytes as a bounded list.
 * Pack writes the bytes with no count or header, and Unpack reads every byte left in the stream,
 * so the list length equals the remaining data length. GetByteLength gives that same number.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class TestMultiResponseResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<TestMultiResponseResponse>
	{
		#region Internal Data

		BoundedList<byte> recData;
		#endregion Internal Data

		#region Constructors

		public TestMultiResponseResponse()
			: base()
		{
			this.recData = new BoundedList<byte>();
		}

		#endregion Constructors

		#region Message Fields

		public BoundedList<byte> RecData
		{
			get { return this.recData; }
			set
			{
				// Reassigning the current list does nothing; a replacement must be non-null with
				// matching entry bounds, and the list object itself is stored.
				if (object.ReferenceEquals(value, RecData)) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != recData.MinimumEntries ||
                    value.MaximumEntries != recData.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries " +
                        "must match current value");
				recData = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RecData"));
			}
		}
		#endregion Message Fields

		#region IMessagePart Members

		/// <summary>
		/// Reached only through IMessagePart; this is the same ID that the request and the
		/// descriptor use.
		/// </summary>
		ushort IMessagePart.MessageID { get { return (ushort)0xdf; } }

		#endregion

		#region IEquatable<TestMultiResponseResponse> Members

		public bool Equals(TestMultiResponseResponse other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			// Only the byte entries are compared.
			return this.RecData.EntriesEqual(other.RecData);
		}
		#endregion IEquatable<TestMultiResponseResponse> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			for (int i = 0; i < this.RecData.Count; i++)
				writer.Write(this.RecData[i]);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Clearing first makes each Unpack replace the previous data; an empty remainder
				// leaves RecData empty without error.
				this.RecData.Clear();
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte tmp = reader.ReadByte();
					this.RecData.Add(tmp);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RecData");
			}
		}
		
		public virtual int GetByteLength()
		{
			int retVal = 0;
			// One byte per entry, so 5 received bytes give a length of 5.
			retVal += this.RecData.Count;
			return retVal;
		}
		#endregion Pack/Unpack

		#region Cloning

		public TestMultiResponseResponse Clone()
		{
			TestMultiResponseResponse retVal = new TestMultiResponseResponse();
			retVal.RecData = this.RecData.Clone();
			return retVal;
		}
		object System.ICloneable.Clone() { return this.Clone(); }

		#endregion Cloning
	}
}
