/*
 * Request half of message 378, carrying a list of 16-bit path IDs. On the wire the IDs sit back to
 * back with no count, so Unpack reads until the stream ends and GetByteLength is two bytes per ID.
 * Send hands the request and a new empty DeletePathsResponse to OltCommunication and wraps the
 * result in a typed SendResult.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class DeletePathsRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeletePathsRequest>
	{
		#region #- Constructors -#
		/// <summary>
		/// Starts with an empty list whose bounds every later replacement of Paths must match.
		/// </summary>
		public DeletePathsRequest() : base()
		{
															this.paths = new BoundedList<System.UInt16>();
		}
		#region Constructor Helpers
		public DeletePathsRequest(IEnumerable<System.UInt16> paths) : this()
		{
																							this.Paths.AddRange(paths);
		}
		#endregion
		#endregion

		#region Property: Paths
		private BoundedList<System.UInt16> paths;
		public BoundedList<System.UInt16> Paths
		{
			get { return this.paths; }
			set
			{
								if(value == null)
				{
					throw new ArgumentNullException();
				}
				// Replacing the list may not change its bounds, so the allowed number of entries
				// cannot be widened or narrowed through this setter.
				if(value.MinimumEntries != this.paths.MinimumEntries || value.MaximumEntries != this.paths.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.paths = value;
			}
		}
		#endregion

		#region IMessagePart Members
		ushort IMessagePart.MessageID
		{
			get { return 378; }
		}
		#endregion

		#region Implementation of IEquatable<DeletePathsRequest>
		public Boolean Equals(DeletePathsRequest other)
		{
			if(other == null)
				return false;

									// Equality compares only the path entries, through
									// EntriesEqual.
									return this.Paths.EntriesEqual(other.Paths);
		}
		#endregion

		#region Send

		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DeletePathsResponse()));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeletePathsResponse(), timeout));
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeletePathsResponse(), timeoutMs));
		}
		#endregion

		#region PackableBase Overrides
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes each UInt16 as two little-endian bytes, in list order.
			foreach(System.UInt16 field in this.Paths)
			{
				writer.Write(field);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			this.Paths.Clear();

			// With no count prefix, every remaining byte is taken as path data; an odd trailing
			// byte makes ReadUInt16 throw EndOfStreamException.
			while(reader.BaseStream.Position < reader.BaseStream.Length)
			{
				System.UInt16 field = reader.ReadUInt16();
				this.Paths.Add(field);
			}
		}
		#endregion

		#region IHasByteLength Members
		public int GetByteLength()
		{
			int size = 0;
			// Example: three path IDs give 2 * 3 = 6 bytes.
			size += 2 * this.Paths.Count;

			return size;

		}
		#endregion

		#region ICloneable Members
		public DeletePathsRequest Clone()
		{
			DeletePathsRequest item = new DeletePathsRequest();

			// Goes through the Paths setter, so the cloned list must keep the bounds of the fresh
			// item's list.
			item.Paths = this.Paths.Clone();


			return item;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region SendResult
		/// <summary>
		/// Typed view of the framework's send result, casting Request and Response to this
		/// message's types.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if(base.IsSuccess)
				{
				}
			}

			public new DeletePathsRequest Request
			{
				get { return (DeletePathsRequest) base.Request; }
			}

			public new DeletePathsResponse Response
			{
				get { return (DeletePathsResponse) base.Response; }
			}
		}
		#endregion

	}
}
