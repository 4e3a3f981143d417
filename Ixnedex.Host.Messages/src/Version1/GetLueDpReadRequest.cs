using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
	#region Request/response classes

	/// <summary>
	/// Message: Get Lue Data Port RamRead Request
	/// </summary>
	public class GetLueDpReadRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetLueDpReadRequest>
	{
		#region Constructors

		/// <summary>
		/// Constructs a new "<see cref="GetLueDpReadRequest" />" instance, setting all fields to their default values.
		/// </summary>
		public GetLueDpReadRequest()
		{
			// Both constructors start from these defaults; the four-argument constructor then
			// assigns through the setters, which raise change notifications.
			table = LueDataPortTableSel.TableSelBinary;
			ram = LueRamNum.ThirdStageCommonLinearTable;
			indexStart = 0;
			indexEnd = 0;
		}

		/// <summary>
		/// Constructs a new "<see cref="GetLueDpReadRequest" />" instance, setting its fields to the specified values.
		/// </summary>
		/// <param name="table"><see cref="LueDataPortTableSel" /> to use for parameter <c>Table</c>.</param>
		/// <param name="ram"><see cref="LueRamNum" /> to use for parameter <c>Ram</c>.</param>
		/// <param name="indexStart"><see cref="ushort" /> to use for parameter <c>IndexStart</c>.</param>
		/// <param name="indexEnd"><see cref="ushort" /> to use for parameter <c>IndexEnd</c>.</param>
		public GetLueDpReadRequest(LueDataPortTableSel table, LueRamNum ram, ushort indexStart, ushort indexEnd) : this()
		{
			Table = table;
			Ram = ram;
			IndexStart = indexStart;
			IndexEnd = indexEnd;
		}
		#endregion
		#region Fields

		/// <summary>
		/// Select table
		/// </summary>
		public LueDataPortTableSel Table
		{
			get { return table; }
			set
			{
				if (value == Table)
					return;
				table = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Table"));
			}
		}
		private LueDataPortTableSel table;
		
		/// <summary>
		/// Ram number
		/// </summary>
		public LueRamNum Ram
		{
			get { return ram; }
			set
			{
				if (value == Ram)
					return;
				ram = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
			}
		}
		private LueRamNum ram;
		
		/// <summary>
		/// Start index
		/// </summary>
		public ushort IndexStart
		{
			get { return indexStart; }
			set
			{
				if (value == IndexStart)
					return;
				indexStart = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexStart"));
			}
		}
		private ushort indexStart;
		
		/// <summary>
		/// End index
		/// </summary>
		public ushort IndexEnd
		{
			get { return indexEnd; }
			set
			{
				if (value == IndexEnd)
					return;
				indexEnd = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IndexEnd"));
			}
		}
		private ushort indexEnd;
		#endregion
		#region ID Method

		ushort IMessagePart.MessageID
		{
			// Request and response share ID 332, and the descriptor registers the same number;
			// changing it in one place alone breaks the pairing.
			get { return 332; }
		}

		#endregion
		#region Send methods

		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <returns>Result of the transaction.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid 
		/// command sequence or does not have a valid MessageId field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure,
		/// such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response was received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No device was communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request.</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for 
		/// reasons other than not being set to a valid value.</exception>
		public SendResult TrySend(OltCommunication olt)
		{
			// An empty response is passed in for the channel to fill; SendResult then checks its
			// ID fields against this request.
			return new SendResult(olt.Send(this, new GetLueDpReadResponse()));
		}
		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <returns>Collected response messages.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid command sequence or does not have a valid MessageID field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure, such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No devices communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for  reasons other than not being set to a valid value.</exception>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// The Send overloads differ from TrySend only in raising any recorded error as an
			// exception before returning the result.
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <param name="timeout">Amount of time to wait for responses</param>
		/// <returns>Result of the transaction.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid 
		/// command sequence or does not have a valid MessageId field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure,
		/// such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response was received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No device was communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request.</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for 
		/// reasons other than not being set to a valid value.</exception>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeout));
		}

		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <param name="timeout">Amount of time to wait for responses</param>
		/// <returns>List of responses.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid command sequence or does not have a valid MessageID field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure, such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No devices communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for  reasons other than not being set to a valid value.</exception>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <param name="timeoutMs">Passed to System.TimeSpan(System.Int64) : See [http://msdn.microsoft.com/en-us/library/9a5f1hzs.aspx], Represents a time interval.</param>
		/// <returns>Result of the transaction.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid 
		/// command sequence or does not have a valid MessageId field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure,
		/// such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response was received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No device was communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request.</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for 
		/// reasons other than not being set to a valid value.</exception>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetLueDpReadResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the request and awaits the response.
		/// </summary>
		/// <param name="olt">OLT Maintenance Channel</param>
		/// <param name="timeoutMs">Passed to System.TimeSpan(System.Int64) : See [http://msdn.microsoft.com/en-us/library/9a5f1hzs.aspx], Represents a time interval.</param>
		/// <returns>Collected response messages.</returns>
		/// <exception cref="ArgumentException">Request does not contain a valid command sequence or does not have a valid MessageID field.</exception>
		/// <exception cref="SerialCommunicationException">General serial port communication failure, such as disconnecting the device.</exception>
		/// <exception cref="TimeoutException">No response received in the timeout period.</exception>
		/// <exception cref="DeviceNotAttachedException">No devices communicating.</exception>
		/// <exception cref="IDFieldMismatchException">Response contained IDField values different from the request</exception>
		/// <exception cref="ArgumentException">Message parts could not be found by their ID values. <seealso cref="DefaultFactory"/></exception>
		/// <exception cref="ArgumentMalformedException">The response returned did not contain the message parts expected.</exception>
		/// <exception cref="OltErrorCodeConditionException">Response had a negative error code as the condition.</exception>
		/// <exception cref="MessageUnpackException">Response could not be unpacked.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Request or a field on it was not set to a valid value.</exception>
		/// <exception cref="MessagePackingException">Request could not be sent because it was invalid for  reasons other than not being set to a valid value.</exception>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion
		#region IBytepackable methods

		/// <summary>
		/// Indicates whether the current object equals another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(GetLueDpReadRequest other)
		{
			if (other == null)
				return false;
			return Table.Equals(other.Table)
				&& Ram.Equals(other.Ram)
				&& IndexStart.Equals(other.IndexStart)
				&& IndexEnd.Equals(other.IndexEnd)
			;
		}

		/// <summary>
		/// Writes this instance to the specified writer
		/// </summary>
		/// <param name="writer">The writer to write this instance to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Table and Ram are written as one byte each, so an enum value above 255 is truncated.
			// Indexes follow as two bytes each, giving 6 bytes in total.
			writer.Write((byte)Table);
			writer.Write((byte)Ram);
			writer.Write(IndexStart);
			writer.Write(IndexEnd);
		}

		/// <summary>
		/// Reads from the reader to populate this instance.
		/// </summary>
		/// <param name="reader">The reader to read from.</param>
		/// <exception cref="MessageUnpackException">Could not read from the reader to form a valid message.</exception>
		public override void Unpack(BinaryReader reader)
		{
			// A byte is cast back to the enum with no range check, so an undefined value is stored
			// as it stands instead of raising an error.
			try { Table = (LueDataPortTableSel)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Table"); }
			try { Ram = (LueRamNum)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Ram"); }
			try { IndexStart = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("IndexStart"); }
			try { IndexEnd = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("IndexEnd"); }
		}

		#endregion
		#region Generated code
		/// <summary>
		/// Gets an exact length of this instance when it is packed as a sequence of bytes.
		/// </summary>
		/// <returns>Exact length of the packed message in bytes.</returns>
		public virtual int GetByteLength()
		{
			// Matches Pack exactly: 1 + 1 + 2 + 2 = 6 bytes. Keep it in step if a field is added.
			int length = 0;
			length ++;
			length ++;
			length += 2;
			length += 2;
			return length;
		}
		#endregion
		#region ICloneable methods

		/// <summary>
		/// Returns deep copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public GetLueDpReadRequest Clone()
		{
			GetLueDpReadRequest copy = new GetLueDpReadRequest();
			copy.Table = Table;
			copy.Ram = Ram;
			copy.IndexStart = IndexStart;
			copy.IndexEnd = IndexEnd;
			return copy;
		}
		object ICloneable.Clone() { return Clone(); }
		#endregion
		
		/// <summary>
		/// Describes the result after sending a request to read lue data port ram entries.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// All four request fields act as ID fields: the response must echo each one exactly,
			/// or construction of the result throws.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					// The checks run in field order and only the first mismatch is reported.
					if (!Request.Table.Equals(Response.Table))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Table value was {0}, is now {1}",
							Request.Table, Response.Table));
					}
					if (!Request.Ram.Equals(Response.Ram))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Ram value was {0}, is now {1}",
							Request.Ram, Response.Ram));
					}
					if (!Request.IndexStart.Equals(Response.IndexStart))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! IndexStart value was {0}, is now {1}",
							Request.IndexStart, Response.IndexStart));
					}
					if (!Request.IndexEnd.Equals(Response.IndexEnd))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! IndexEnd value was {0}, is now {1}",
							Request.IndexEnd, Response.IndexEnd));
					}
				}
			}

			/// <summary>
			/// Request that was sent to the OLT
			/// </summary>
			public new GetLueDpReadRequest Request { get { return (GetLueDpReadRequest)base.Request; } }

			/// <summary>
			/// Response returned by the OLT.
			/// </summary>
			public new GetLueDpReadResponse Response { get { return (GetLueDpReadResponse)base.Response; } }
		}

	}
	#endregion
}
