using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Select the OLT port for optical power monitoring.
	/// This request sets the OLT port and its required sampling period for monitoring. Optical power value can then be retrieved via another message.
	/// </summary>
	public class SetOpticalMonitoringConfigurationRequest : GetOpticalMonitoringConfigurationResponseBase, IMessageRequest, IEquatable<SetOpticalMonitoringConfigurationRequest>
	{
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOpticalMonitoringConfigurationRequest" /> class with all fields initialized to default values.
		/// </summary>
		public SetOpticalMonitoringConfigurationRequest()  : base()
		{
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOpticalMonitoringConfigurationRequest" /> class, initializing all of the public fields to the supplied values.
		/// </summary>
		public SetOpticalMonitoringConfigurationRequest(Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target, Ixnedex.Host.Messages.Tip.Structures.OltOpticalMonitoringParams param)  : this()
		{
			// Both go through the property setters, so a null target or param is rejected there
			// and a change notification is raised for each.
			Target = target;
			Param = param;
		}
		
		/// <summary>
		/// Explicit interface member so the ID is read only through IMessagePart; the response type
		/// must return the same 452 for the pair to match.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { 
				return 452;
			}
		}
		
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the link to unpack the reply into;
			// SendResult then checks that the reply carries the same Target.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOpticalMonitoringConfigurationResponse()));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
		///If a timeout occurs or the communication was aborted, the Exception version of this method will throw an exception, and the Try version will return false.
		///Otherwise it will return the message received.
		/// </summary>
		/// <param name="olt">
		///The instance of <see cref="OltCommunication" /> to transmit the message on and receive the response from.
		/// </param>
		/// <returns>
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public SendResult Send(OltCommunication olt)
		{
			// Same as TrySend, but any failure recorded in the result is rethrown here instead of
			// being left for the caller to inspect.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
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
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			// Identical to the default overload except the wait is bounded by the given TimeSpan
			// instead of the default one second.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOpticalMonitoringConfigurationResponse(), timeout));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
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
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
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
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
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
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public new SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			// The timeout is taken as whole milliseconds, so 2500 waits two and a half seconds.
			return new SendResult(olt.Send(this as IMessageRequest, new SetOpticalMonitoringConfigurationResponse(), timeoutMs));
		}
		
		/// <summary>
		///Attempts to send an instance of <see cref="SetOpticalMonitoringConfigurationRequest" /> using the given <see cref="OltCommunication" /> object and blocking thread until response is received.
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
		///The instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> received with the provided <see cref="SetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		/// <remarks>
		///There are also versions of this method which take <see cref="TimeSpan" /> or integer millisecond values as timeouts if the default 1 second timeout is not acceptable.
		/// </remarks>
		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			// Rethrows any recorded failure, as the other Send overloads do.
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>Tests to see if two <see cref="SetOpticalMonitoringConfigurationRequest" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(SetOpticalMonitoringConfigurationRequest other)
		{
			// The cast to object forces a reference null check, so an overloaded equality operator
			// is never invoked here.
			if ((object) other == null) return false;
			// This type adds no fields, so equality is entirely the base comparison of Target and
			// Param.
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
			// The wire layout is exactly the base layout; any field added here would have to be
			// appended after base.Pack and mirrored in Unpack and GetByteLength.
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
			// Must read in the same order Pack writes, or every later field is misaligned.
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
			// Must stay in step with Pack; a size that differs from the bytes actually written
			// would break framing.
			var retval = base.GetByteLength();
			return retval;
		}
		
		/// <summary>
		///Makes a deep copy of this message.
		/// </summary>
		/// <returns>
		///A copy of the message identical in every way.
		/// </returns>
		public new SetOpticalMonitoringConfigurationRequest Clone()
		{
			var b = new SetOpticalMonitoringConfigurationRequest();
			// Target is cloned, not shared, so editing the copy cannot change this message; the
			// cast is needed because Clone on the label does not return the label type.
			b.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
			b.Param = this.Param.Clone();
			return b;
		}
		
		/// <summary>
		/// Explicit ICloneable implementation that forwards to the typed Clone, so both paths give
		/// the same deep copy.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		///Converts a <see cref="SetOpticalMonitoringConfigurationRequest" /> to a <see cref="GetOpticalMonitoringConfigurationResponse" />, using the values of the <see cref="SetOpticalMonitoringConfigurationRequest" /> to fill the fields of the <see cref="GetOpticalMonitoringConfigurationResponse" /> as necessary.
		/// </summary>
		/// <returns>
		///A <see cref="GetOpticalMonitoringConfigurationResponse" />.
		/// </returns>
		public new GetOpticalMonitoringConfigurationResponse ToGetResponse()
		{
			// The set request and the get response carry the same fields, so the request values
			// can stand in for what a later get would report.
			var retval = new GetOpticalMonitoringConfigurationResponse();
			// Cloned so the converted message and this request do not share the Target object.
			retval.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
			retval.Param = this.Param.Clone();
			return retval;
		}
		
		
		/// <summary>
		/// Represents the result of sending a <see cref="SetOpticalMonitoringConfigurationRequest" />, which either includes an instance of <see cref="SetOpticalMonitoringConfigurationResponse" /> if the transaction succeeded, or an exception describing the reason for failure.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply for a different Target is treated as a protocol error and
				// throws from the constructor, so callers never see a mismatched result.
				if (IsSuccess && !Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
			}
			
			/// <summary>
			///The <see cref="SetOpticalMonitoringConfigurationRequest" /> sent, the possible response of which is concealed in the <see cref="Response" /> property if the send was successful.
			/// </summary>
			new public SetOpticalMonitoringConfigurationRequest Request
			{
				// The cast holds because TrySend only ever passes this request type to the link.
				get { return (SetOpticalMonitoringConfigurationRequest)base.Request; }
			}
			
			/// <summary>
			///The <see cref="SetOpticalMonitoringConfigurationResponse" /> received in response to sending the <see cref="SetOpticalMonitoringConfigurationRequest" />, or null/default if no response was received.
			/// </summary>
			new public SetOpticalMonitoringConfigurationResponse Response
			{
				// May be null or default when no reply arrived; check IsSuccess before using it.
				get { return (SetOpticalMonitoringConfigurationResponse)base.Response; }
			}
			
		}
	}
}
