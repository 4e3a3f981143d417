using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

// This file was automatically generated. Do not modify.

namespace Ixnedex.Host.Messages.Tip
{
	// Request body structure
	// 
	// Request base class
	// 
	public class GetOltInformationRequest : PackableNotifyBase, 
		IMessageRequest, IEquatable<GetOltInformationRequest>, ICloneable
	{

		// The default constructor
		public GetOltInformationRequest() : base()
		{

		}

		/// <summary>
		/// This GetOltInformation message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 7; } } 

		/// <summary>
		/// Class representing the results of sending a GetOltInformationRequest message.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>
			/// There are no ID fields to compare, so unlike rule requests any successful reply is
			/// accepted.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
			}

			/// <summary>
			/// The request that was sent.
			/// </summary>
			public new GetOltInformationRequest Request { get { return (GetOltInformationRequest)base.Request; } }

			/// <summary>
			/// The response from the OLT. May be null if the result is not successful
			/// </summary>
			public new GetOltInformationResponse Response { get { return (GetOltInformationResponse)base.Response; } }
		}

		/// <summary>
		/// Send a message to an olt, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetOltInformationResponse()));
		}

		/// <summary>
		/// Send a message to an olt, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult retr = TrySend(olt);
			retr.ThrowErrorExceptions();
			return retr;
		}

		/// <summary>
		/// Send a message to an olt with a timeout, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetOltInformationResponse(), timeout));
		}

		/// <summary>
		/// Send a message to an olt with a timeout, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retr = TrySend(olt, timeout);
			retr.ThrowErrorExceptions();
			return retr;
		}

		/// <summary>
		/// Send a message to an olt with a timeout in milliseconds, returning a result.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetOltInformationResponse(), timeoutMs));
		}

		/// <summary>
		/// Send a message to an olt with a timeout in milliseconds, throwing an exception if the
		/// message could not be sent or another error was encountered.
		/// </summary>
		/// <param name="olt">The OLT to communicate with.</param>
		/// <returns>
		/// A <see cref="SendResult"/> object representing the send result.
		/// </returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult retr = TrySend(olt, timeoutMs);
			retr.ThrowErrorExceptions();
			return retr;
		}


		// Returns whether or not both messages are equal.
		public bool Equals(GetOltInformationRequest other)
		{
			if ((object)other == null) return false;
			// The request has no fields, so any two non-null requests are equal.
			return
				true;
		}

		// Writes a GetOltInformationRequest to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
		}

		// Unpacks a GetOltInformationRequest from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
		}

		// Returns how many bytes a GetOltInformationRequest will take
		//  when packed.
		public virtual int GetByteLength()
		{
			int retr = 0;
			return retr;
		}

		public GetOltInformationRequest Clone()
		{
			GetOltInformationRequest retr = new GetOltInformationRequest();

			return retr;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}



	// OLT information gathering
	// 
	// Response base class
	// 
	public class GetOltInformationResponse : PackableNotifyBase, 
		IMessageResponse, IEquatable<GetOltInformationResponse>, ICloneable
	{
		private OltInfo info;

		// The default constructor
		public GetOltInformationResponse()
		{
			// Never null: the setter rejects null, and Unpack fills this instance in place.
			info = new OltInfo();
		}

		// Info: OLT information structure
		public OltInfo Info
		{
			get
			{
				return info;
			}

			set
			{
				if (value == Info)
					return;

				if (value == null)
					throw new ArgumentNullException();

				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}

		/// <summary>
		/// This GetOltInformation message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 7; } } 

		// Returns whether or not both messages are equal.
		public bool Equals(GetOltInformationResponse other)
		{
			if ((object)other == null) return false;
			return
				Info.Equals(other.Info);
		}

		// Writes a GetOltInformationResponse to a binary writer.
		public override void Pack(BinaryWriter writer)
		{
			Info.Pack(writer);
		}

		// Unpacks a GetOltInformationResponse from a binary reader.
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Info is filled in place, so no PropertyChanged for Info is raised on unpack.
				Info.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"Info", ex.FailurePath);
			}
		}

		// Returns how many bytes a GetOltInformationResponse will take
		//  when packed.
		public virtual int GetByteLength()
		{
			int retr = 0;
			// A fixed size is assumed for OltInfo, whatever its contents. If the OltInfo layout
			// changes, this number must be changed to match.
			retr += 91; // Constant for Info
			return retr;
		}

		public GetOltInformationResponse Clone()
		{
			GetOltInformationResponse retr = new GetOltInformationResponse();

			// Deep copy, so the clone does not share Info with this response.
			retr.Info = Info.Clone();

			return retr;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}



	// Descriptor for OLT information gathering
	internal class GetOltInformationDescriptor : MessageDescriptor
	{
		public GetOltInformationDescriptor() : base(
				typeof(GetOltInformationRequest),
				typeof(GetOltInformationResponse),
				7,
				"GetOltInformation",
				"Get OLT Information",
				"Gathers information about an OLT",
				Categories.OltManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No conversions to other messages are offered, and the descriptor declares no ID
				// or request fields. The request has none.
				return new IMessageConverter[]
				{

				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{

				};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltInformation_Response_InfoFieldDescriptor(), 
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltInformation_Response_InfoFieldDescriptor(), 
			};
		}
	}
	// Descriptor for Info field of OLT information gathering
	internal class GetOltInformation_Response_InfoFieldDescriptor : FieldDescriptor<OltInfo, GetOltInformationResponse>
	{
		public GetOltInformation_Response_InfoFieldDescriptor() : base(
			@"Info",
			@"Info",
			@"OLT information structure")
		{
		}

		public override OltInfo GetValue(GetOltInformationResponse parent)
		{
			return parent.Info;
		}

		public override void SetValue(GetOltInformationResponse parent, OltInfo value)
		{
			parent.Info = value;
		}
	}
}
