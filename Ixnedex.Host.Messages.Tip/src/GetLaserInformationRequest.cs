using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.Models;
using Utilities;


using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message

	/// <summary>
	/// GetLaserInformation Request
	/// </summary>
	[System.ComponentModel.Browsable(false)]
    public sealed class GetLaserInformationRequest : PackableBase, IMessageRequest, IEquatable<GetLaserInformationRequest>, ICloneable
	{
		#region Member Variables
		/// <summary>
		/// The declared type is the label base class, so any tagged label kind can be the target.
		/// </summary>
		TaggedLabelBase                          target;
		#endregion //Private fields

		#region Constructors
		public GetLaserInformationRequest()
			: base()
		{
			// Starts as an unknown-kind label so the field is never null before Unpack or a caller
			// assigns a real target.
			target = new TaggedLabelUnknown();
		}

		public GetLaserInformationRequest(
			TaggedLabelBase target)
			: this()
		{
			// Assigning through the property rejects a null target.
			Target = target;
		}
		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Label of the OLT target. Do not combine ONU and LNP port labels. [9.3.17.1]
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				target = value;
			}
		}


		#endregion //Properties


		#region IMessagePart Implementation
		UInt16 IMessagePart.MessageID
		{
			get { return (UInt16)MessageNames.GetLaserInformation; }
		}


		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetLaserInformationResponse()));
		}

		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT with a custom Timeout period
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <param name="timeout">How long the Send process should wait for this specific message to return</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetLaserInformationResponse(), timeout));
		}

		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT with a custom Timeout period in ms
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <param name="timeoutMs">How long the Send process should wait for this specific message to return, in milliseconds</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetLaserInformationResponse(), timeoutMs));
		}

		/// <summary>
		/// Send Result
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The echoed Target must equal the sent one, which includes the label kind as well
				// as its value, when TaggedLabelBase equality compares both. A mismatch throws
				// rather than returning the result.
				if (IsSuccess)
				{
					// Verify fields that should have been echoed back are the same
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					}
				}
			}


			/// <summary>
			/// Request that was sent
			/// </summary>
			public new GetLaserInformationRequest Request
			{
				get { return (GetLaserInformationRequest)base.Request; }
			}


			/// <summary>
			/// Received Response
			/// </summary>
			public new GetLaserInformationResponse Response
			{
				get { return (GetLaserInformationResponse)base.Response; }
			}

		}

		#endregion //IMessagePart Implementation


		#region Packable Implementation

		/// <summary>
		/// Pack the part into the BinaryWriter for transmission
		/// </summary>
		/// <param name="writer">BinaryWriter of the MessageBuffer</param>
		public override void Pack(BinaryWriter writer)
		{
			// The label packs itself, along with whatever tag its kind uses, so the request body
			// is the label alone.
			Target.Pack(writer);
		}


		/// <summary>
		/// Unpack the part into our structured data from the raw data provided
		/// </summary>
		/// <param name="reader">BinaryReader of the MessageBuffer</param>
		public override void Unpack(BinaryReader reader)
		{
			// This replaces the instance instead of unpacking in place, because the concrete label
			// type is only known once the bytes are read. The static factory picks the subclass.
			Target = TaggedLabelBase.StaticUnpack(reader);
		}


		/// <summary>
		/// Get the length of this part in bytes when it is packed
		/// </summary>
		/// <returns>Number of bytes the Packed form of this part requires</returns>
		public int GetByteLength()
		{
			int length = 0;
			// The length varies with the label kind, so it is taken from the label and not a fixed
			// size.
			length += Target.GetByteLength();

			return length;
		}

		#endregion //Packable Implementation

		#region Equality
		/// <summary>
		/// Deep Equals comparison
		/// </summary>
		/// <param name="other">Other object to compare to</param>
		/// <returns>True if the two instances are the same or equal in all values, otherwise False</returns>
		public bool Equals(GetLaserInformationRequest other)
		{
			if (other == null)
			{
				return false;
			}
			if (!Target.Equals(other.Target))
			{
				return false;
			}
			return true;
		}
		#endregion //Equality

		#region ICloneable Implementation
		/// <summary>
		/// Clone the value into a new instance of the object
		/// </summary>
		/// <returns>New instance with the same value that is completely independent on the original object</returns>
		public GetLaserInformationRequest Clone()
		{
			GetLaserInformationRequest copy = new GetLaserInformationRequest();
			// Clone returns object, so the cast restores the base type. The copy keeps the
			// concrete label kind.
			copy.Target = (TaggedLabelBase)Target.Clone();
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

	}
	#endregion //Message

}
