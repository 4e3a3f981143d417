/*
 * Request half of the test multi-response message, whose only content is a list of UInt16 response
 * lengths. The TrySend overloads hand this request and a new TestMultiResponseResponse to the OLT
 * connection, with no timeout, a TimeSpan timeout or a millisecond timeout. Each wraps the outcome
 * in a SendResult, and each Send overload calls the matching TrySend and then throws for errors.
 * On the wire the lengths are written back to back without a count, so Unpack takes the number of
 * entries from the stream length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class TestMultiResponseRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TestMultiResponseRequest>
	{
		#region Internal Data

		BoundedList<ushort> responseLengths;
		#endregion Internal Data

		#region Constructors

		public TestMultiResponseRequest()
			: base()
		{
			this.responseLengths = new BoundedList<ushort>();
		}

		public TestMultiResponseRequest(IEnumerable<ushort> responseLengths)
			: this()
		{
			// Entries are added to the list created by the parameterless constructor, so its
			// default bounds stay in place.
			this.ResponseLengths.AddRange(responseLengths);
		}

		public TestMultiResponseRequest(params ushort[] responseLengths)
			: this()
		{
			this.ResponseLengths.AddRange(responseLengths);
		}

		#endregion Constructors

		#region Message Fields

		public BoundedList<ushort> ResponseLengths
		{
			get { return this.responseLengths; }
			set
			{
				// Assigning the same list object does nothing; otherwise a non-null list with the
				// current MinimumEntries and MaximumEntries is stored as the object itself.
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
		#endregion Message Fields

		#region IMessagePart Members

		/// <summary>
		/// Explicit implementation, so the ID is reached only through IMessagePart; it matches the
		/// ID in TestMultiResponseResponse and TestMultiResponseDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return (ushort)0xdf; } }

		#endregion

		#region Message Sending

		public SendResult TrySend(OltCommunication olt)
		{
			// Each call passes a new TestMultiResponseResponse rather than reusing one.
			return new SendResult(olt.Send(this, new TestMultiResponseResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult retVal = TrySend(olt);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new TestMultiResponseResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retVal = TrySend(olt, timeout);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(olt.Send(this, new TestMultiResponseResponse(), timeoutMs));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult retVal = TrySend(olt, timeoutMs);
			retVal.ThrowErrorExceptions();
			return retVal;
		}

		/// <summary>
		/// Wraps the framework result so Request and Response come back as this message's own
		/// types; the casts throw InvalidCastException if the stored objects are of other types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }

			public new TestMultiResponseRequest Request
			{
				get { return (TestMultiResponseRequest)base.Request; }
			}

			public new TestMultiResponseResponse Response
			{
				get { return (TestMultiResponseResponse)base.Response; }
			}
		}
		#endregion Message Sending

		#region IEquatable<TestMultiResponseRequest> Members

		public bool Equals(TestMultiResponseRequest other)
		{
			if (object.ReferenceEquals(other, null)) return false;
			return this.ResponseLengths.EntriesEqual(other.ResponseLengths);
		}
		#endregion IEquatable<TestMultiResponseRequest> Members

		#region Pack/Unpack

		public override void Pack(BinaryWriter writer)
		{
			// No count is written; Unpack recovers the number of entries from the data length.
			for (int i = 0; i < this.ResponseLengths.Count; i++)
				writer.Write(this.ResponseLengths[i]);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.ResponseLengths.Clear();
				// Reads until the stream ends: 6 bytes give 3 entries, while an odd length such as
				// 5 leaves one byte for the last ReadUInt16, which throws and is reported as a
				// MessageUnpackException.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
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
		
		public virtual int GetByteLength()
		{
			int retVal = 0;
			// Two bytes per entry, matching Pack; for example, lengths {100, 200, 300} give 6.
			retVal += 2 * this.ResponseLengths.Count;
			return retVal;
		}
		#endregion Pack/Unpack

		#region Cloning

		public TestMultiResponseRequest Clone()
		{
			TestMultiResponseRequest retVal = new TestMultiResponseRequest();
			// The new request starts with its own default list, so the setter accepts the cloned
			// list only if its bounds match that list's bounds.
			retVal.ResponseLengths = this.ResponseLengths.Clone();
			return retVal;
		}
		object System.ICloneable.Clone() { return this.Clone(); }

		#endregion Cloning
	}
}
