/*
 * Holds the request for message 614, serializes it to the 33-byte layout GetByteLength counts, and
 * sends it over an OLT connection. Each property setter returns early when the value is unchanged
 * and otherwise raises PropertyChanged. TargetOnu and Prefix reject null, and a replacement Prefix
 * must keep bounds of 16 and 16. Pack and Unpack handle the fields in the same order, and Unpack
 * reports the failing field by name through MessageUnpackException. Every Send overload calls the
 * matching TrySend, which pairs this request with a new response and wraps the outcome in
 * SendResult.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{	
	/// <summary>
    /// SetTelbezo21H248RtpTidConfigurationRequest : Set TELBEZO 2.1 H248 RTP TID Configuration
	/// </summary>
	public class SetTelbezo21H248RtpTidConfigurationRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<SetTelbezo21H248RtpTidConfigurationRequest>
	{
		/// <summary>
		/// Result of sending this request
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			/// <summary>
			/// Only after a successful send, throws IDFieldMismatchException if the response's
			/// TargetOnu differs from the request's; a failed result skips this check.
			/// </summary>
			internal SendResult(OltCommunicationLib.SendMessageResponse result) 
				: base(result)
			{
				if(this.IsSuccess)
				{
					//check all ID fields for consistency
					if(!Request.TargetOnu.Equals(Response.TargetOnu))
					{
						throw new IDFieldMismatchException(string.Format(
							"ID field mismatch! TargetOnu value was {0}, is now {1}",
							Request.TargetOnu, Response.TargetOnu));
					}
	 
				}			
			}

			/// <summary>
			/// The associated request message
			/// </summary>
			public new SetTelbezo21H248RtpTidConfigurationRequest Request
			{
				// The cast relies on TrySend having sent this request type; the base property is
				// only reachable as the general type.
				get { return (SetTelbezo21H248RtpTidConfigurationRequest)base.Request; }
			}
			
			/// <summary>
			/// The associated response message
			/// </summary>
			public new SetTelbezo21H248RtpTidConfigurationResponse Response
			{
				get { return (SetTelbezo21H248RtpTidConfigurationResponse)base.Response; }
			}
		}

		
		private Utilities.MacAddress targetOnu;
		private byte numRtpTids;
		/// <summary>
		/// Created with bounds of 16 and 16 by the constructor; the Prefix setter enforces the same
		/// bounds on any replacement list.
		/// </summary>
		private Ixnedex.Host.MessageFramework.BoundedList<byte> prefix;
		private ulong digitBegin;
		private Telbezo21RtpTidMode rtpTidMode;
		private byte rtpTidLength;

		/// <summary>
        /// SetTelbezo21H248RtpTidConfigurationRequest : Set TELBEZO 2.1 H248 RTP TID Configuration
		/// </summary>
		public SetTelbezo21H248RtpTidConfigurationRequest()
		{
			targetOnu = new Utilities.MacAddress();
			numRtpTids = 0;
			// Both bounds are 16, matching the 16 bytes GetByteLength counts for Prefix.
			prefix = new Ixnedex.Host.MessageFramework.BoundedList<byte> (16, 16);
			digitBegin = 0;
			rtpTidMode = Telbezo21RtpTidMode.Alignment;
			rtpTidLength = 0;
		}
		
		/// <summary>
        /// SetTelbezo21H248RtpTidConfigurationRequest : Set TELBEZO 2.1 H248 RTP TID Configuration
		/// </summary>
		public SetTelbezo21H248RtpTidConfigurationRequest(Utilities.MacAddress targetOnu, byte numRtpTids, System.Collections.Generic.IList<byte> prefix, ulong digitBegin, Telbezo21RtpTidMode rtpTidMode, byte rtpTidLength) : this()
		{

			// Assignments go through the property setters, so a null targetOnu throws
			// ArgumentNullException and each changed value raises PropertyChanged.
			TargetOnu = targetOnu;
			NumRtpTids = numRtpTids;
			// Fills the existing list through SetEntries instead of replacing it, so the setter's
			// bound check is not involved.
			Prefix.SetEntries(prefix);
			DigitBegin = digitBegin;
			RtpTidMode = rtpTidMode;
			RtpTidLength = rtpTidLength;
		}

		/// <summary>
		/// Target ONU MAC address
		/// </summary>
		public Utilities.MacAddress TargetOnu 
		{
			get { return targetOnu; } 
			set
			{ 
				// Comparing before the null check means no event fires when the same value is
				// assigned again.
				if (value == TargetOnu) return; 
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				targetOnu = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
			} 
		}
			
		/// <summary>
		/// Number of RTP TIDs
		/// </summary>
		public byte NumRtpTids 
		{
			get { return numRtpTids; } 
			set
			{ 
				if (value == NumRtpTids) return; 
				numRtpTids = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumRtpTids"));
			} 
		}
			
		/// <summary>
		/// Prefix in ASCII
		/// </summary>
		public Ixnedex.Host.MessageFramework.BoundedList<byte> Prefix 
		{
			get { return prefix; } 
			set
			{ 
				if (value == Prefix) return; 
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A list created with, say, bounds 0 and 16 fails this check and throws
				// ArgumentException, even if it holds 16 bytes.
				if((value.MinimumEntries != prefix.MinimumEntries)
					|| (value.MaximumEntries != prefix.MaximumEntries))
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
								
				prefix = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Prefix"));
			} 
		}
			
		/// <summary>
		/// RTP TID digital portion start value
		/// </summary>
		public ulong DigitBegin 
		{
			get { return digitBegin; } 
			set
			{ 
				if (value == DigitBegin) return; 
				digitBegin = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DigitBegin"));
			} 
		}
			
		/// <summary>
		/// RTP TID Mode
		/// </summary>
		public Telbezo21RtpTidMode RtpTidMode 
		{
			get { return rtpTidMode; } 
			set
			{ 
				if (value == RtpTidMode) return; 
				rtpTidMode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RtpTidMode"));
			} 
		}
			
		/// <summary>
		/// RTP TID Digit Length
		/// </summary>
		public byte RtpTidLength 
		{
			get { return rtpTidLength; } 
			set
			{ 
				if (value == RtpTidLength) return; 
				rtpTidLength = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RtpTidLength"));
			} 
		}

		/// <summary>
		/// ID 614 must match the response's MessageID and the value registered in
		/// SetTelbezo21H248RtpTidConfigurationDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 614; } }

		
		/// <summary>
		/// Hands olt a fresh response object to fill. Error results are not thrown here, but the
		/// SendResult constructor can still throw IDFieldMismatchException on success.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetTelbezo21H248RtpTidConfigurationResponse()));
		}

		/// <returns>Returns after send</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// Same as TrySend, except that ThrowErrorExceptions turns an error result into an
			// exception.
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Passes the TimeSpan timeout through to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetTelbezo21H248RtpTidConfigurationResponse(), timeout));
		}

		/// <returns>Returns after send</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Passes the timeout through to olt.Send as an int count of milliseconds.
		/// </summary>
		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetTelbezo21H248RtpTidConfigurationResponse(), timeoutMs));
		}

		/// <returns>Returns after send</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

        /// <summary>
        /// Compares Prefix by entries through EntriesEqual, not by reference; the other fields are
        /// compared with Equals one by one, and the method stops at the first difference.
        /// </summary>
        public bool Equals(SetTelbezo21H248RtpTidConfigurationRequest other)
		{
			if (other == null)
				return false;
			if (!TargetOnu.Equals(other.TargetOnu))
				return false;
			if (!NumRtpTids.Equals(other.NumRtpTids))
				return false;
			if (!Prefix.EntriesEqual(other.Prefix))
				return false;
			if (!DigitBegin.Equals(other.DigitBegin))
				return false;
			if (!RtpTidMode.Equals(other.RtpTidMode))
				return false;
			if (!RtpTidLength.Equals(other.RtpTidLength))
				return false;
			return true; 
		}

		/// <summary>
		/// Writes the fields in order: TargetOnu through its own Pack, NumRtpTids, each Prefix
		/// byte, DigitBegin as 8 little-endian bytes, RtpTidMode, then RtpTidLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			writer.Write(NumRtpTids);
			for(int i=0; i<Prefix.Count; i++)
			{
				writer.Write(Prefix[i]);
			}
			writer.Write(DigitBegin);
			// Narrowed to one byte to match the single byte Unpack reads back.
			writer.Write((byte)RtpTidMode);
			writer.Write(RtpTidLength);
		}

		/// <summary>
		/// Unpack this message from an existing stream.
		/// </summary>
		/// <param name="reader">A reader to unpack from.</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try block, so the MessageUnpackException names the
			// field that failed; the caught exception is not passed on.
			try
			{
				TargetOnu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}

			try
			{
				NumRtpTids = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("NumRtpTids");
			}

			try
			{
				// Reads Prefix.Count bytes into the existing list in place; the list is never
				// resized from the stream.
				for(int i=0; i<Prefix.Count; i++)
				{
					Prefix[i] = reader.ReadByte();
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Prefix");
			}

			try
			{
				DigitBegin = reader.ReadUInt64();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DigitBegin");
			}

			try
			{
				// Casting a byte to the enum never fails, even for values the enum does not
				// define.
				RtpTidMode = (Telbezo21RtpTidMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RtpTidMode");
			}

			try
			{
				RtpTidLength = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RtpTidLength");
			}
		}

		/// <summary>
		/// Totals 6 + 1 + 16 + 8 + 1 + 1 = 33 bytes; this sum must change whenever Pack's layout
		/// changes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int length=0; 
			length += 6; // TargetOnu
			length += 1; // NumRtpTids
			length += 16; // Prefix
			length += 8; // DigitBegin
			length += 1; // RtpTidMode
			length += 1; // RtpTidLength
			return length;
		}

		public SetTelbezo21H248RtpTidConfigurationRequest Clone()
		{
			SetTelbezo21H248RtpTidConfigurationRequest theClone = new SetTelbezo21H248RtpTidConfigurationRequest();
			// Calls Clone on TargetOnu and Prefix rather than assigning the existing references.
			theClone.TargetOnu = this.TargetOnu.Clone();
			theClone.NumRtpTids = this.NumRtpTids;
			// This assignment passes the Prefix setter only if the cloned list keeps bounds of 16
			// and 16.
			theClone.Prefix = this.Prefix.Clone();
			theClone.DigitBegin = this.DigitBegin;
			theClone.RtpTidMode = this.RtpTidMode;
			theClone.RtpTidLength = this.RtpTidLength;
			return theClone;
		}
		
		/// <summary>
		/// The explicit ICloneable implementation returns the typed Clone as an object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
    }
}
