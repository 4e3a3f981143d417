using System;
using System.Linq;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Keeps the request lengths and the last received data between sends, so a test can be
	/// repeated and its result inspected.
	/// </summary>
	public class OltMultiPartResponseTestUtil : PackableNotifyBase, ICloneable, IEquatable<OltMultiPartResponseTestUtil>
	{
		/// <summary>
		/// May be null when built with the zero-args constructor; it must be set through
		/// ReInitializeOltConnection before TrySend is called.
		/// </summary>
		private OltCommunication olt;

		#region Persistent data

		/// <summary>
		/// The setter only accepts a list whose minimum and maximum entry counts match this one, so
		/// the bounds set here stay fixed for the object's lifetime.
		/// </summary>
		private BoundedList<ushort> responseLengths;

		private BoundedList<byte> recData;

		#endregion

		#region Constructors

		/// <summary>
		/// OltMultiPartResponseTestUtil class constructor
		/// </summary>
		/// <param name="olt">OLT communication object</param>
		public OltMultiPartResponseTestUtil(OltCommunication olt)
		{
			// Re-initialize the OLT connection
			ReInitializeOltConnection(olt);

			// Create lists
			responseLengths = new BoundedList<ushort>(); 
			recData = new BoundedList<byte>(); 
		}

		/// <summary>
		/// OltMultiPartResponseTestUtil class constructor
		/// </summary>
		public OltMultiPartResponseTestUtil()
			: this(null)
		{
		}

		#endregion

		#region Persistent data properties
	
		/// <summary>
		/// Lengths of response blocks in bytes, not including the length byte
		/// </summary>
		public BoundedList<ushort> ResponseLengths
		{
			get
			{
				return responseLengths;
			}

			// The reference check runs before the null check, so assigning the same list again
			// does nothing and raises no change event.
			set
			{ 
				// Don't do anything if nothing has changed
				if (value == ResponseLengths)
					return;

				// If it's null, complain
				if (value == null)
					throw new ArgumentNullException();
				// Different minimum or maximum is unsupported
				else if ((value.MinimumEntries != responseLengths.MinimumEntries) ||
						 (value.MaximumEntries != responseLengths.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				// Otherwise, assign and update
				else
				{
					responseLengths = value;
					OnPropertyChanged(new PropertyChangedEventArgs("ResponseLengths"));
				}
			}
		}
	
		/// <summary>
		/// The received data -- should be incrementing bytes
		/// </summary>
		public BoundedList<byte> RecData
		{
			get
			{
				return recData;
			}

			// Same rules as ResponseLengths: null throws, and a list whose bounds differ from the
			// current one is rejected.
			set
			{ 
				// Don't do anything if nothing has changed
				if (value == RecData)
					return;

				// If it's null, complain
				if (value == null)
					throw new ArgumentNullException();
				// Different minimum or maximum is unsupported
				else if ((value.MinimumEntries != recData.MinimumEntries) ||
						 (value.MaximumEntries != recData.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				// Otherwise, assign and update
				else
				{
					recData = value;
					OnPropertyChanged(new PropertyChangedEventArgs("RecData"));
				}
			}
		}
	
		#endregion

		#region Message send helpers

		/// <summary>
		/// Re-initializes the OLT connection object
		/// </summary>
		/// <param name="olt">OLT communication object</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Performs send and handles exceptions
		/// </summary>
		public void Send()
		{
			// Send, and throw exceptions on error
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Performs send and returns the result
		/// </summary>
		/// <returns>Send result</returns>
		public OltMultiPartResponseTestRequest.SendResult TrySend()
		{
			// Set up request from persistent data
			OltMultiPartResponseTestRequest request = new OltMultiPartResponseTestRequest();
		
			// The request shares this list instead of a copy, so changing ResponseLengths during a
			// send affects the request.
			request.ResponseLengths = ResponseLengths;
		
			// Send request
			OltMultiPartResponseTestRequest.SendResult result = request.TrySend(olt);

			// Check for success
			if (result.IsSuccess)
			{
				// Update value from response
				RecData = result.Response.RecData;
			}

			// Return result
			return result;
		}

		#endregion

		#region ICloneable Members
		
		/// <summary>
		/// Clones a OltMultiPartResponseTestUtil
		/// </summary>
		/// <returns>Cloned OltMultiPartResponseTestUtil</returns>
		public OltMultiPartResponseTestUtil Clone()
		{
			// The connection object is shared rather than copied; only the two lists are cloned.
			OltMultiPartResponseTestUtil cloned = new OltMultiPartResponseTestUtil(olt);
			
			cloned.ResponseLengths = ResponseLengths.Clone();
			cloned.RecData = RecData.Clone();

			return cloned;
		}

		/// <summary>
		/// Clones a OltMultiPartResponseTestUtil
		/// </summary>
		/// <returns>Cloned OltMultiPartResponseTestUtil</returns>
		object ICloneable.Clone()
		{
			// Pass the work off to the existing clone function, and match return types
			return Clone();
		}

		#endregion

		#region IEquatable<OltMultiPartResponseTestUtil> Members

		/// <summary>
		/// Determines if a OltMultiPartResponseTestUtil is identical to this instance
		/// </summary>
		/// <param name="other">OltMultiPartResponseTestUtil to compare to</param>
		/// <returns>True if equal, false otherwise</returns>
		public bool Equals(OltMultiPartResponseTestUtil other)
		{
			// Can't be equal to null
			if (other == null)
				return false;

			// Check each field and verify equality
			return	ResponseLengths.EntriesEqual(other.ResponseLengths) &&
		RecData.EntriesEqual(other.RecData);

		}

		#endregion

		#region Packing functions

		/// <summary>
		/// Packs a OltMultiPartResponseTestUtil into a binary buffer
		/// </summary>
		/// <param name="writer">The writer to write with</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Pack the count, then loop and pack the array
			writer.Write((ushort)ResponseLengths.Count);
			for (int n = 0; n < ResponseLengths.Count; n++)
			{
				// Each length is written as two bytes after the two-byte count, so the reader
				// knows where the list ends.
				writer.Write(ResponseLengths[n]);
			}
	
			// Pack the count, then loop and pack the array
			writer.Write((ushort)RecData.Count);
			for (int n = 0; n < RecData.Count; n++)
			{
				writer.Write(RecData[n]);
			}
	
		}

		/// <summary>
		/// Unpacks a OltMultiPartResponseTestUtil from a binary buffer
		/// </summary>
		/// <param name="reader">The reader to read with</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			#region Unpack ResponseLengths
		
			// Unpack array
			try
			{
				// Clear the array
				ResponseLengths.Clear();
				ushort count = reader.ReadUInt16();
		
				// While the count is not reached
				while (ResponseLengths.Count < count)
				{
					// Read the data and add it to the array
					ushort _ResponseLengths = reader.ReadUInt16();
					ResponseLengths.Add(_ResponseLengths);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ResponseLengths");
			}

			#endregion

			#region Unpack RecData
		
			// Unpack array
			try
			{
				// Clear the array
				RecData.Clear();
				ushort count = reader.ReadUInt16();
		
				// While the count is not reached
				while (RecData.Count < count)
				{
					// Read the data and add it to the array
					byte _RecData = reader.ReadByte();
					RecData.Add(_RecData);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("RecData");
			}

			#endregion

		}

		#endregion
	}
}
