using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Sets the global parameter of IGMP/MLD snooping supporting.
	/// Global IGMP/MLD snooping configuring.
	/// </summary>
	public class SetOnuIPMulticastControlGlobalSnoopingParametersRequest : GetOnuIPMulticastControlGlobalSnoopingParametersResponseBase, IMessageRequest, IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersRequest>
	{
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> class with all fields initialized to default values.
		/// </summary>
		public SetOnuIPMulticastControlGlobalSnoopingParametersRequest()  : base()
		{
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> class, initializing all of the public fields to the supplied values.
		/// </summary>
		public SetOnuIPMulticastControlGlobalSnoopingParametersRequest(
		    MacAddress onu,
		    Byte robustnessCount,
		    Byte lastMemberQueryCount,
		    Boolean fastLeaveEnabled,
		    Ixnedex.Host.Messages.Tip.Structures.OnuIgmpMldMode igmpMldMode,
		    Ixnedex.Host.Messages.Tip.Structures.OnuIpmcSnoopingOptions options)  : this()
		{
			// Goes through the setters, so a null onu throws and change notifications are raised.
			Onu = onu;
			RobustnessCount = robustnessCount;
			LastMemberQueryCount = lastMemberQueryCount;
			FastLeaveEnabled = fastLeaveEnabled;
			IgmpMldMode = igmpMldMode;
			Options = options;
		}
		
		/// <summary>
		/// The response must also report 433 for the reply to pair with this request.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { 
				return 433;
			}
		}
		
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in to receive the reply; SendResult then checks
			// that Onu matches.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse()));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public SendResult Send(OltCommunication olt)
		{
			// Rethrows any failure recorded in the result instead of returning it for the caller
			// to inspect.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <param name="timeout">
		///The maximum time to wait for the request to complete.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Same as the default overload, with the wait bounded by the given TimeSpan.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeout));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <param name="timeout">
		///The maximum time to wait for the request to complete.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <param name="timeoutMs">
		///The timeout will be timeoutMs / 1000 seconds.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			// The timeout is in milliseconds, so 500 waits half a second.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeoutMs));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <param name="timeoutMs">
		///The timeout will be timeoutMs / 1000 seconds.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received with the provided <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			// Throwing variant of the millisecond TrySend.
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>Tests to see if two <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(SetOnuIPMulticastControlGlobalSnoopingParametersRequest other)
		{
			if ((object) other == null) return false;
			// This type adds no fields, so equality is entirely the base comparison of all six
			// fields.
			if (!base.Equals(other)) return false;
			return true;
		}
		
		/// <summary>
		///Serializes the object's fields into the given <see cref="BinaryWriter" />.
		/// </summary>
		/// <param name="writer">
		///The BinaryWriter to pack data into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire form is exactly the base 12-byte layout.
			base.Pack(writer);
		}
		
		/// <summary>
		///Deserializes the object's fields from the <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">
		///The <see cref="BinaryReader" /> to read from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads in the base order; the stream must hold all 12 bytes.
			base.Unpack(reader);
		}
		
		/// <summary>
		///Determines how many bytes this message will be when it becomes serialized.
		/// </summary>
		/// <returns>
		///The number of bytes this message will take up when serialized in a <see cref="BinaryWriter" />.
		/// </returns>
		public override int GetByteLength()
		{
			// Always 12, taken from the base.
			var retval = base.GetByteLength();
			return retval;
		}
		
		/// <summary>
		///Makes a deep copy of this message.
		/// </summary>
		/// <returns>
		///A copy of the message identical in every way.
		/// </returns>
		public new SetOnuIPMulticastControlGlobalSnoopingParametersRequest Clone()
		{
			var b = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();
			// The address is cloned so the copy does not share the mutable MacAddress; the other
			// fields are values and are copied directly.
			b.Onu = this.Onu.Clone();
			b.RobustnessCount = this.RobustnessCount;
			b.LastMemberQueryCount = this.LastMemberQueryCount;
			b.FastLeaveEnabled = this.FastLeaveEnabled;
			b.IgmpMldMode = this.IgmpMldMode;
			b.Options = this.Options;
			return b;
		}
		
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		///Converts a <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> to a <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersResponse" />, using the values of the <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> to fill the fields of the <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> as necessary.
		/// </summary>
		/// <returns>
		///A <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersResponse" />.
		/// </returns>
		public new GetOnuIPMulticastControlGlobalSnoopingParametersResponse ToGetResponse()
		{
			// Reuses the set values as a get response, since the set request and get response have
			// the same fields.
			var retval = new GetOnuIPMulticastControlGlobalSnoopingParametersResponse();
			// Cloned so the converted message does not share the address object with this request.
			retval.Onu = (MacAddress)this.Onu.Clone();
			retval.RobustnessCount = this.RobustnessCount;
			retval.LastMemberQueryCount = this.LastMemberQueryCount;
			retval.FastLeaveEnabled = this.FastLeaveEnabled;
			retval.IgmpMldMode = this.IgmpMldMode;
			retval.Options = this.Options;
			return retval;
		}
		
		
		/// <summary>
		/// Represents the result of sending a <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />, which either includes an instance of <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> if the transaction succeeded, or an exception describing the reason for failure.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply for a different ONU throws from the constructor, so a
				// mismatched reply is never returned as a success.
				if (IsSuccess && !Request.Onu.Equals(Response.Onu)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
			}
			
			/// <summary>
			///The <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> sent, the possible response of which is concealed in the <see cref="Response" /> property if the send was successful.
			/// </summary>
			new public SetOnuIPMulticastControlGlobalSnoopingParametersRequest Request
			{
				// The cast holds because TrySend only passes this request type to the link.
				get { return (SetOnuIPMulticastControlGlobalSnoopingParametersRequest)base.Request; }
			}
			
			/// <summary>
			///The <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> received in response to sending the <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersRequest" />, or null/default if no response was received.
			/// </summary>
			new public SetOnuIPMulticastControlGlobalSnoopingParametersResponse Response
			{
				// May be null or default when no reply arrived; check IsSuccess before using it.
				get { return (SetOnuIPMulticastControlGlobalSnoopingParametersResponse)base.Response; }
			}
			
		}
	}
}
