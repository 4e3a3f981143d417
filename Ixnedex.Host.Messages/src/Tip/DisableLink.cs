using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provides a mechanism to send and receive link disable messages.
	/// </summary>
	/// <remarks>
	/// The link disable message disables a link indefinitely or for a specified number of seconds depending on the options field value.
	/// </remarks>
	public class DisableLinkRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DisableLinkRequest>
	{
		#region Invariants
		/// <summary>
		/// Never null after construction; the Target setter rejects null, and Pack and Unpack call
		/// into this object directly.
		/// </summary>
		private Utilities.MacAddress target;

		private LinkEnableOptions options;
		private bool hasOptions;
		#endregion

		#region Setup
		public DisableLinkRequest()
		{
			this.target = new Utilities.MacAddress();

			this.options = LinkEnableOptions.DefaultBehavior;

			// A new request includes the Options field by default. Clear HasOptions to send the
			// shorter six-byte form.
			this.hasOptions = true;
		}

		public DisableLinkRequest(Utilities.MacAddress target, LinkEnableOptions options)
			: this()
		{
			Target = target;

			Options = options;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				// The equality check runs before the null check, so assigning the current value
				// never raises PropertyChanged. Null always reaches the throw unless the stored
				// value were null, which the constructor prevents.
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Gets or sets the Options field.
		/// </summary>
		public LinkEnableOptions Options
		{
			get { return this.options; }
			set
			{
				if (value == this.Options)
					return;
				this.options = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		/// <summary>
		/// Gets or sets whether the options field is present when sending this message.
		/// </summary>
		public bool HasOptions
		{
			get { return this.hasOptions; }
			// This setter raises no PropertyChanged, unlike Target and Options, so bound editors
			// are not told when presence changes.
			set { this.hasOptions = value; }
		}

		/// <summary>
		/// The value 386 is 0x0182; the response and the descriptor must report the same ID.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 386; } }

		#endregion

		#region Public Methods
		/// <summary>
		/// TrySend leaves the result's error state for the caller to inspect. The Send overloads
		/// below call ThrowErrorExceptions on the same result before returning it.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(
				olt.Send(
					this,
					new DisableLinkResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult retVal = TrySend(olt);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(
					this,
					new DisableLinkResponse(),
					timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retVal = TrySend(olt, timeout);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(
				olt.Send(
					this,
					new DisableLinkResponse(),
					timeoutMs));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult retVal = TrySend(olt, timeoutMs);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		#endregion

		#region Equality and Comparison
		public bool Equals(DisableLinkRequest other)
		{
			if (other == null) return false;
			// HasOptions takes part in equality, so two requests with equal Options but different
			// presence are not equal.
			return (
				(this.Target.Equals(other.Target)) &&
				(this.Options.Equals(other.Options)) &&
				(this.HasOptions == other.HasOptions) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Options is written only when HasOptions is true. With it false, the message is
			// exactly the six Target bytes, matching GetByteLength.
			if (this.HasOptions)
			{
				writer.Write((UInt16)this.Options);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}

			try
			{
				// Options is treated as present only when at least two bytes remain after Target.
				// A response that ends right after the six Target bytes leaves HasOptions false
				// and Options unchanged.
				this.hasOptions = (reader.BaseStream.Length - reader.BaseStream.Position) >= 2;
				if (this.HasOptions)
				{
					// Read as a little-endian UInt16 by BinaryReader and cast without a range
					// check, so values outside the enum's named members are kept as they are.
					this.Options = (LinkEnableOptions)reader.ReadUInt16();
				}

			}
			catch (Exception)
			{
				throw new MessageUnpackException("Options");
			}
		}

		/// <summary>
		/// Example: 6 bytes for Target plus 2 for Options gives 8. Without Options it is 6.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			int length = 0;

			// Target has size 6 in this context which is defined per the manual
			length += 6;

			// Options has size 2 in this context which is defined per the manual
			if (this.HasOptions)
			{
				length += 2;
			}

			return length;
		}
		#endregion

		#region IClonable Members
		public DisableLinkRequest Clone()
		{
			DisableLinkRequest retVal = new DisableLinkRequest();

			// Target is cloned rather than shared, so editing the copy's address does not change
			// this request.
			retVal.Target = this.Target.Clone();

			retVal.Options = this.Options;

			retVal.HasOptions = this.HasOptions;

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Request/Response
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// The reply must name the same link as the request. A different Target is thrown
				// as an ID field mismatch from this constructor, so even TrySend throws in that
				// case rather than returning a failure result.
				if (IsSuccess && !this.Request.Target.Equals(this.Response.Target))
				{
					throw new IDFieldMismatchException(
						String.Format(
							"ID field mismatch! Target value was {0}, is now {1}",
							this.Request.Target,
							this.Response.Target));
				}
			}

			public new DisableLinkRequest Request
			{
				get { return (DisableLinkRequest)base.Request; }
			}

			public new DisableLinkResponse Response
			{
				get { return (DisableLinkResponse)base.Response; }
			}
		}
		#endregion
	}

	public class DisableLinkResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DisableLinkResponse>
	{
		#region Invariants
		private Utilities.MacAddress target;
		#endregion

		#region Setup
		public DisableLinkResponse()
		{
			this.target = new Utilities.MacAddress();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// This must stay equal to the request's ID of 386.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 386; } }

		#endregion

		#region Equality and Comparison
		public bool Equals(DisableLinkResponse other)
		{
			if (other == null) return false;
			return (
				(this.Target.Equals(other.Target)) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		/// <summary>
		/// Any failure while reading Target is reported as MessageUnpackException naming "Target",
		/// and the original exception is not kept.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}
		}

		/// <summary>
		/// The response is always six bytes, for Target only.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			int length = 0;

			// Target has size 6 in this context which is defined per the manual
			length += 6;

			return length;
		}
		#endregion

		#region IClonable Members
		public DisableLinkResponse Clone()
		{
			DisableLinkResponse retVal = new DisableLinkResponse();

			retVal.Target = this.Target.Clone();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Message descriptor for TIP message 0x0182 disablelink.  Manages fields for sending disable link request.
	/// </summary>
	/// <remarks>
	/// The link disable message disables a link indefinitely or for a specified number of seconds depending on the options field value.
	/// </remarks>
	class DisableLinkDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructor for descriptor for Message Id 0x0182.
		/// </summary>
		public DisableLinkDescriptor()
			: base(
				typeof(DisableLinkRequest), 
				typeof(DisableLinkResponse), 
				(UInt16)386, 
				"DisableLink", 
				"Disable Link", 
				"Disable Link", 
				Messages.Tip.Categories.LinkState)
		{
		}

		#region MessageDescriptor Implementation
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new DisableLink_IDField_TargetFieldDescriptor(),
				
				new DisableLink_Request_OptionsFieldDescriptor(),
				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new DisableLink_IDField_TargetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DisableLink_IDField_TargetFieldDescriptor(),
				
				new DisableLink_Request_OptionsFieldDescriptor(),
				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Only Target is described for the response, because the reply carries no Options.
			return new IFieldDescriptor[]
			{
				new DisableLink_IDField_TargetFieldDescriptor(),
			};
		}

		#endregion
	}

	class DisableLink_IDField_TargetFieldDescriptor : FieldDescriptor<Utilities.MacAddress, DisableLinkRequest, DisableLinkResponse>
	{
		public DisableLink_IDField_TargetFieldDescriptor()
			: base(
				"Target", 
				"Target", 
				"Logical link to manage")
		{
		}

		#region Getters and Setters
		public override Utilities.MacAddress GetValue(DisableLinkRequest parent)
		{
			return parent.Target;
		}

		public override void SetValue(DisableLinkRequest parent, Utilities.MacAddress value)
		{
			parent.Target = value;
		}

		public override Utilities.MacAddress GetValue(DisableLinkResponse parent)
		{
			return parent.Target;
		}

		public override void SetValue(DisableLinkResponse parent, Utilities.MacAddress value)
		{
			parent.Target = value;
		}

		#endregion
	}

	class DisableLink_Request_OptionsFieldDescriptor : FieldDescriptor<LinkEnableOptions, DisableLinkRequest>
	{
		public DisableLink_Request_OptionsFieldDescriptor()
			: base(
				"Options", 
				"Options", 
				"Options")
		{
		}
		
		#region Special Properties
		public override FieldOptions Options
		{
			// Optional lets editors toggle the field's presence through GetHasValue and
			// SetHasValue, which map to HasOptions.
			get { return FieldOptions.Optional; }
		}
		#endregion
		
		#region Getters and Setters
		public override LinkEnableOptions GetValue(DisableLinkRequest parent)
		{
			return parent.Options;
		}

		public override void SetValue(DisableLinkRequest parent, LinkEnableOptions value)
		{
			parent.Options = value;
		}
				
		public override bool GetHasValue(DisableLinkRequest parent)
		{
			return parent.HasOptions;
		}

		public override void SetHasValue(DisableLinkRequest parent, bool hasValue)
		{
			parent.HasOptions = hasValue;
		}

		#endregion
	}
}
