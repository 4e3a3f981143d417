using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Asks the OLT to restore one ONU, identified by its MAC address, to defaults. The same
	/// address comes back in the response and is checked there.
	/// </summary>
	public class RestoreOnuDefaultsRequest : PackableNotifyBase, IMessageRequest
	{
		#region Data Members
		private MacAddress toRestore;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes an instance of RestoreOnuDefaultsRequest.
		/// </summary>
		public RestoreOnuDefaultsRequest()
			: base()
		{
			// Starts with a default MacAddress so Pack, Unpack and Equals never meet a null field.
			toRestore = new MacAddress();
		}

		/// <summary>
		/// Initializes an instance of RestoreOnuDefaultsRequest.
		/// </summary>
		public RestoreOnuDefaultsRequest(MacAddress toRestore) : this()
		{
			ToRestore = toRestore;
		}
		#endregion

		#region Message Identification Fields
		/// <summary>
		/// ONU to restore defaults (erase NVS) on.
		/// </summary>
		public MacAddress ToRestore
		{
			get { return toRestore; }
			set
			{
				// Setting the same reference returns early and raises no change event. The test
				// uses ==, so a different instance with an equal address still notifies.
				if (value == ToRestore) { return; }
				// Null is rejected so ToRestore is never null; Pack and Equals rely on that.
				if (value == null) { throw new System.ArgumentNullException(); }
				toRestore = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
			}
		}
		#endregion
		#region IMessagePart Implementation
		/// <summary>
		/// Must equal the response ID, 136, so request and response are paired.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 136; } }
		#endregion

		#region Send Subroutines
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOnuDefaultsResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			SendResult r = TrySend(olt);
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOnuDefaultsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult r = TrySend(olt, timeout);
			r.ThrowErrorExceptions();
			return r;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, (IMessageResponse)new RestoreOnuDefaultsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult r = TrySend(olt, timeoutMs);
			r.ThrowErrorExceptions();
			return r;
		}

		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success the echoed MAC must equal the one requested. Otherwise the reply
				// refers to a different ONU, and an exception is thrown from the constructor, so
				// TrySend can throw too.
				if (IsSuccess && !Request.ToRestore.Equals(Response.ToRestore))
				{
					throw new IDFieldMismatchException(
						string.Format("ID field mismatch! ToRestore value was {0}, is now {1}",
						Request.ToRestore,
						Response.ToRestore)
					);
				}
			}
			public new RestoreOnuDefaultsRequest Request { get { return (RestoreOnuDefaultsRequest)base.Request; } }
			public new RestoreOnuDefaultsResponse Response { get { return (RestoreOnuDefaultsResponse)base.Response; } }
		}
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(RestoreOnuDefaultsRequest other)
		{
			if ((object)other == null)
			{
				return false;
			}
			// Equality is decided by the target MAC alone, since it is the only field.
			return ToRestore.Equals(other.ToRestore);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			ToRestore.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpacks into the existing MacAddress instance, so no change event is raised.
				ToRestore.Unpack(reader);
			}
			catch (Exception)
			{
				// Any read failure is replaced by an exception naming the field. The original
				// exception is not kept.
				throw new MessageUnpackException("ToRestore");
			}
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// A MAC address is 6 bytes. This must match what MacAddress.Pack writes.
			length += 6; // ONU to restore defaults (erase NVS) on.
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public RestoreOnuDefaultsRequest Clone()
		{
			RestoreOnuDefaultsRequest message = new RestoreOnuDefaultsRequest();
			// The address is cloned so the copy and the original can be changed independently.
			message.ToRestore = (MacAddress)ToRestore.Clone();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Reply to restore-ONU-defaults. It echoes the target MAC, which SendResult compares with the
	/// request.
	/// </summary>
	public class RestoreOnuDefaultsResponse : PackableNotifyBase, IMessageResponse
	{
		#region Data Members
		private MacAddress toRestore;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes an instance of RestoreOnuDefaultsResponse.
		/// </summary>
		public RestoreOnuDefaultsResponse()
			: base()
		{
			// Default value so the response can be unpacked into it without a null check.
			toRestore = new MacAddress();
		}
		#endregion

		#region Message Identification Fields
		/// <summary>
		/// ONU to restore defaults (erase NVS) on.
		/// </summary>
		public MacAddress ToRestore
		{
			get { return toRestore; }
			set
			{
				if (value == ToRestore) { return; }
				if (value == null) { throw new System.ArgumentNullException(); }
				toRestore = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
			}
		}
		#endregion
		#region IMessagePart Implementation
		ushort IMessagePart.MessageID { get { return 136; } }
		#endregion

		#region IEquatable<T> Implementation
		public bool Equals(RestoreOnuDefaultsResponse other)
		{
			if ((object)other == null)
			{
				return false;
			}
			return ToRestore.Equals(other.ToRestore);
		}
		#endregion

		#region IPackable Implementation
		/// <summary>
		/// Packs the given object into the writer using the message structure.
		/// </summary>
		/// <param name="writer">The writer to write the message to.</param>
		public override void Pack(BinaryWriter writer)
		{
			ToRestore.Pack(writer);
		}

		/// <summary>
		/// Unpacks the object from the reader according to the message structure.
		/// </summary>
		/// <param name="reader">The reader to read the message from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				ToRestore.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ToRestore");
			}
		}

		/// <summary>
		/// Gets the byte length which this implementation would be packed as.
		/// </summary>
		/// <returns>Length in bytes.</returns>
		public virtual int GetByteLength()
		{
			int length = 0;
			// Fixed 6 bytes, the same layout as the request.
			length += 6; // ONU to restore defaults (erase NVS) on.
			return length;
		}
		#endregion

		#region ICloneable Implementation
		/// <summary>
		/// Clones the message.
		/// </summary>
		/// <returns>The cloned message.</returns>
		public RestoreOnuDefaultsResponse Clone()
		{
			RestoreOnuDefaultsResponse message = new RestoreOnuDefaultsResponse();
			message.ToRestore = (MacAddress)ToRestore.Clone();
			return message;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Registers message 136. It has no converters because no related get message exists.
	/// </summary>
	class RestoreOnuDefaultsDescriptor : MessageDescriptor
	{
		public RestoreOnuDefaultsDescriptor()
			: base(typeof(RestoreOnuDefaultsRequest), typeof(RestoreOnuDefaultsResponse), 136, "RestoreOnuDefaults", "Restore ONU Defaults", "Restore ONU defaults from NVS", Categories.OnuManagement)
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

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]  {
				new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
			};
		}

		/// <summary>
		/// ToRestore is the ID field, which is why a mismatch between request and response is
		/// treated as an error.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]  {
				new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]  {
				new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]  {
				new RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Gives generic get and set access to ToRestore on both the request and the response.
	/// </summary>
	class RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor : FieldDescriptor<MacAddress, RestoreOnuDefaultsRequest, RestoreOnuDefaultsResponse>
	{
		public RestoreOnuDefaults_IDField_ToRestoreFieldDescriptor()
			: base("ToRestore", "To Restore", "ONU to restore defaults (erase NVS) on")
		{
		}

		public override MacAddress GetValue(RestoreOnuDefaultsRequest parent)
		{
			return parent.ToRestore;
		}
		public override void SetValue(RestoreOnuDefaultsRequest parent, MacAddress value)
		{
			parent.ToRestore = value;
		}

		public override MacAddress GetValue(RestoreOnuDefaultsResponse parent)
		{
			return parent.ToRestore;
		}
		public override void SetValue(RestoreOnuDefaultsResponse parent, MacAddress value)
		{
			parent.ToRestore = value;
		}
	}
}
