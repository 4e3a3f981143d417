using System;
using System.IO;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Restores the whole OLT to defaults by erasing NVS. It carries no fields, so its payload is
	/// empty.
	/// </summary>
	public class RestoreOltDefaultsRequest : PackableNotifyBase, IMessageRequest
	{
		#region Constructors
		/// <summary>
		/// Initializes an instance of RestoreOltDefaultsRequest.
		/// </summary>
		public RestoreOltDefaultsRequest() : base() { }
		#endregion

		#region IMessagePart Implementation
		/// <summary>
		/// Must equal the response ID, 10.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 10; } }
		#endregion

		#region Send Subroutines
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOltDefaultsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult r = TrySend(olt);
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOltDefaultsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult r = TrySend(olt, timeout);
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOltDefaultsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult r = TrySend(olt, timeoutMs);
			r.ThrowErrorExceptions();
			return r;
		}

		/// <summary>
		/// Unlike the ONU version, this makes no ID check, as there are no ID fields to compare.
		/// </summary>
		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) { }
			public new RestoreOltDefaultsRequest Request { get { return (RestoreOltDefaultsRequest)base.Request; } }
			public new RestoreOltDefaultsResponse Response { get { return (RestoreOltDefaultsResponse)base.Response; } }
		}
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(RestoreOltDefaultsRequest other)
		{
			if ((object)other == null)
			{
				return false;
			}
			// With no fields, any two non-null instances are equal.
			return true;
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public virtual int GetByteLength()
		{
			// Empty payload: always 0 bytes, matching the empty Pack and Unpack.
			int length = 0;
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public RestoreOltDefaultsRequest Clone()
		{
			RestoreOltDefaultsRequest message = new RestoreOltDefaultsRequest();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Empty reply to restore-OLT-defaults. A successful receipt is the only information it
	/// carries.
	/// </summary>
	public class RestoreOltDefaultsResponse : PackableNotifyBase, IMessageResponse
	{
		#region Constructors
		/// <summary>
		/// Initializes an instance of RestoreOltDefaultsResponse.
		/// </summary>
		public RestoreOltDefaultsResponse() : base() { }
		#endregion

		#region IMessagePart Implementation
		ushort IMessagePart.MessageID { get { return 10; } }
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(RestoreOltDefaultsResponse other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public RestoreOltDefaultsResponse Clone()
		{
			RestoreOltDefaultsResponse message = new RestoreOltDefaultsResponse();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Message 10 has no converters and no field descriptors, because both halves are empty.
	/// </summary>
	class RestoreOltDefaultsDescriptor : MessageDescriptor
	{
		public RestoreOltDefaultsDescriptor()
			: base(typeof(RestoreOltDefaultsRequest), typeof(RestoreOltDefaultsResponse), 10, "RestoreOltDefaults", "Restore OLT Defaults", "Restore OLT default configuration by erasing NVS", Categories.OltManagement)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { };
			}
		}
	}
}
