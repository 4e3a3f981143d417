/*
 * Keeps the response lengths for a test request and the data returned for it, together with the
 * OLT connection used to send the request. TrySend builds a TestMultiResponseRequest around the
 * current ResponseLengths list and sends it over the stored connection. On success it takes over
 * the response's RecData list. Send does the same and then throws for any error in the result.
 * Pack and Unpack store both lists so the state can be saved and read back. Equals compares the
 * two lists only, while Clone also keeps the same connection.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class TestMultiResponseUtil
		: PackableNotifyBase, ICloneable, IEquatable<TestMultiResponseUtil>
	{
		#region Internal Data

		/// <summary>
		/// Connection used by TrySend; the parameterless constructor leaves it null, and
		/// ReInitializeOltConnection replaces it.
		/// </summary>
		OltCommunication olt;
		#endregion Internal Data

		#region Constructors

        public TestMultiResponseUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
			// Both lists start as new default BoundedLists, and their MinimumEntries and
			// MaximumEntries then fix what any list assigned later must match.
			this.responseLengths = new BoundedList<UInt16>();
			this.recData = new BoundedList<Byte>();
        }

        public TestMultiResponseUtil()
            : this(null)
			{
			}

		#endregion Constructors

		#region Message Fields

		BoundedList<UInt16> responseLengths;

		public BoundedList<UInt16> ResponseLengths
		{
			get { return this.responseLengths; }
			set
			{
				// Assigning the same list object does nothing and raises no change event; a
				// different list must be non-null and carry the same entry bounds as the current
				// one, or the setter throws.
				if (object.ReferenceEquals(value, ResponseLengths)) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != responseLengths.MinimumEntries ||
                    value.MaximumEntries != responseLengths.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries " +
                        "must match current value");
				responseLengths = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
			}
		}
		BoundedList<Byte> recData;

		public BoundedList<Byte> RecData
		{
			get { return this.recData; }
			set
			{
				if (object.ReferenceEquals(value, RecData)) return;
				if (value == null) throw new ArgumentNullException();
				if (value.MinimumEntries != recData.MinimumEntries ||
                    value.MaximumEntries != recData.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries " +
                        "must match current value");
				// The list object itself is stored, not its entries, so changes made later through
				// the caller's reference show up here.
				recData = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RecData"));
			}
		}
		#endregion Message Fields
		#region Message Sending

        public void ReInitializeOltConnection(OltCommunication olt)
        { this.olt = olt; }

		public void Send()
		{
			this.TrySend().ThrowErrorExceptions();
		}
		public TestMultiResponseRequest.SendResult TrySend()
		{
			// A fresh request is built for each send and is handed this instance's ResponseLengths
			// list object, so both hold one list rather than two.
			TestMultiResponseRequest temp = new TestMultiResponseRequest();
			temp.ResponseLengths = this.ResponseLengths;
            TestMultiResponseRequest.SendResult result = temp.TrySend(olt);
			// RecData is replaced only when the send succeeded; on failure the previous data
			// stays, and the caller must check the returned result.
			if (result.IsSuccess)
			{
				this.RecData = result.Response.RecData;
			}
			return result;
		}
		#endregion Message Sending

		#region Cloning

		public TestMultiResponseUtil Clone()
		{
			TestMultiResponseUtil retVal = new TestMultiResponseUtil(olt);
			// The new instance shares the connection but gets each list's Clone result rather than
			// the same list objects.
			retVal.ResponseLengths = this.ResponseLengths.Clone();
			retVal.RecData = this.RecData.Clone();
			return retVal;
		}
		object System.ICloneable.Clone() { return this.Clone(); }

		#endregion Cloning

		#region IEquatable<TestMultiResponseUtil> Members

		public bool Equals(TestMultiResponseUtil other)
		{
			// The connection is not compared, so two instances with equal entries are equal even
			// when they are bound to different connections.
			if (object.ReferenceEquals(other, null)) return false;
			return
				this.ResponseLengths.EntriesEqual(other.ResponseLengths) &&
				this.RecData.EntriesEqual(other.RecData);
		}
		#endregion IEquatable<TestMultiResponseUtil> Members

		#region Pack/Unpack

		/// <summary>
		/// Lengths then data, each list after a two-byte count of its entries.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Example: lengths {3, 5} and data {1, 2} pack as a count of 2, two two-byte values, a
			// count of 2 and two bytes, 10 bytes in all.
			writer.Write((UInt16)this.ResponseLengths.Count);
			for (int i = 0; i < this.ResponseLengths.Count; i++)
				writer.Write(this.ResponseLengths[i]);
			writer.Write((UInt16)this.RecData.Count);
			for (int i = 0; i < this.RecData.Count; i++)
				writer.Write(this.RecData[i]);
		}

		/// <summary>
		/// Each loop reads as many entries as the count before its list says.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			{
			try
			{
				// The list is emptied first so the unpacked entries replace what it held rather
				// than extend it.
				this.ResponseLengths.Clear();
				UInt16 count = reader.ReadUInt16();
				// Reading stops once the list holds count entries; a stream that ends sooner makes
				// ReadUInt16 throw, which is reported as a MessageUnpackException naming
				// ResponseLengths.
				while (this.ResponseLengths.Count < count)
				{
					UInt16 tmp = reader.ReadUInt16();
					this.ResponseLengths.Add(tmp);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ResponseLengths");
			}
			}
			{
			try
			{
				// RecData is read only after ResponseLengths has been filled, so a failure here
				// leaves the new ResponseLengths in place.
				this.RecData.Clear();
				UInt16 count = reader.ReadUInt16();
				while (this.RecData.Count < count)
				{
					Byte tmp = reader.ReadByte();
					this.RecData.Add(tmp);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RecData");
			}
			}
		}
		#endregion Pack/Unpack
	}
}
