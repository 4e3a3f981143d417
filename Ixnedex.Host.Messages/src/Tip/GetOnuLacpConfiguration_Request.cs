/**
 * This file is auto-generated based on the XML data representing TIP.  Do not edit
 * it directly as this will be overwritten with every code generation.  Edit the XML
 * data instead and then re-run the code generation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Base class for GetOnuLacpConfigurationRequest, which contains all fields, less any overrides for fields with fixed values
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
	public class GetOnuLacpConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOnuLacpConfigurationRequestBase>
	{
		private TaggedLabelBase target;
		public GetOnuLacpConfigurationRequestBase()
		{
			this.target = new TaggedLabelUnknown();
		}
		
		/// <summary>
		/// Constuct a GetOnuLacpConfigurationRequestBase instance.
		/// </summary>
		/// <param name="target"> Field</param>
		public GetOnuLacpConfigurationRequestBase(TaggedLabelBase target)
		:this()
		{
			this.Target = target;
		}
		
		/// <summary>
		/// Get the Target parameter.
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set 
			{
				if (ReferenceEquals(value, this.Target))
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				target = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Overrides Object.Equals(object other).  Check if this instance is logically equal to another.
		/// </summary>
		/// <param name="other">Other instance to check.</param>
		/// <returns>true only if both instances are logically equal</returns>
		public bool Equals(GetOnuLacpConfigurationRequestBase other)
		{
			if(other == null)
			{
				return false;
			}
			var lhs = this;
			var rhs = other;
			
			if(
			!lhs.Target.Equals(rhs.Target)
			)
			{
				return false;
			}
					
			
			return true;
		}
		
		/// <summary>
		/// Serialize this message base into a blob of raw bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter to place bytes on</param>
		public override void Pack(BinaryWriter writer)
		{	
			// Write Target to writer
			target.Pack(writer);
		
		}

		/// <summary>
		/// Deserialize this message base from a stream of raw bytes.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Read Target from reader
			try
			{
				this.Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException exc)
			{
				throw new MessageUnpackException("Target", exc.FailurePath);
			}
		
		}
		
		/// <summary>
		/// Get the byte length of this GetOnuLacpConfigurationRequestBase
		/// </summary>		
		/// <returns>The byte length of this GetOnuLacpConfigurationRequestBase</returns>
		public virtual int GetByteLength()
		{
			int byteLength = 0;

			// Target is variable length field of TaggedLabelBase type
			byteLength += ((IHasByteLength)this.Target).GetByteLength();
			
			return byteLength;
		}
	}
	
	/// <summary>
	/// Message for requesting GetOnuLacpConfiguration
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
    public class GetOnuLacpConfigurationRequest : GetOnuLacpConfigurationRequestBase, IMessageRequest, IEquatable<GetOnuLacpConfigurationRequest>, ICloneable
    {
		public GetOnuLacpConfigurationRequest() : base()
		{
		}
		
		/// <summary>
		/// Construct a GetOnuLacpConfigurationRequest instance.
		/// </summary>
		/// <param name="target"> Field</param>
		public GetOnuLacpConfigurationRequest(TaggedLabelBase target)
		: this()
		{
			this.Target = target;
		}
		
		/// <summary>
		/// Get the ID for this message part, which is the ID in the TIP document
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 244; }
		}
		
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel and produce a wrapped SendResult.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.  If the call failed, the IsSuccess member will be false with a Description about why not.</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			var rawResult = olt.Send(this, new GetOnuLacpConfigurationResponse());
			return new SendResult(rawResult);
		}
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel and produce a wrapped SendResult.  Throw an exception on any error codes received.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.</returns>
		public SendResult Send(OltCommunication olt)
		{
			var rawResult = this.TrySend(olt);
			rawResult.ThrowErrorExceptions();
			return rawResult;
		}
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel with a timeout and produce a wrapped SendResult.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <param name="timeout">Timeout</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.  If the call failed, the IsSuccess member will be false with a Description about why not.</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			var rawResult = olt.Send(this, new GetOnuLacpConfigurationResponse(), timeout);
			return new SendResult(rawResult);
		}
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel with a timeout and produce a wrapped SendResult.  Throw an exception on any error codes received.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <param name="timeout">Timeout</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var rawResult = this.TrySend(olt, timeout);
			rawResult.ThrowErrorExceptions();
			return rawResult;
		}
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel with a timeout and produce a wrapped SendResult.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <param name="timeoutMs">Timeout in milliseconds</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.  If the call failed, the IsSuccess member will be false with a Description about why not.</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			var rawResult = olt.Send(this, new GetOnuLacpConfigurationResponse(), timeoutMs);
			return new SendResult(rawResult);
		}
		
		/// <summary>
		/// Submit a GetOnuLacpConfigurationRequest to the given OltCommunication channel with a timeout and produce a wrapped SendResult.  Throw an exception on any error codes received.
		/// </summary>
		/// <param name="olt">OltCommunication channel to use for send/receive.</param>
		/// <param name="timeoutMs">Timeout in milliseconds</param>
		/// <returns>A SendResult wrapper which contains the submitted GetOnuLacpConfigurationRequest and produced GetOnuLacpConfigurationResponse.</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var rawResult = this.TrySend(olt, timeoutMs);
			rawResult.ThrowErrorExceptions();
			return rawResult;
		}
		
		/// <summary>
		/// Overrides Object.Equals(object other).  Check if this instance is logically equal to another.
		/// </summary>
		/// <param name="other">Other instance to check.</param>
		/// <returns>true only if both instances are logically equal</returns>
		public bool Equals(GetOnuLacpConfigurationRequest other)
		{
			if(other == null)
			{
				return false;
			}
			
			return base.Equals(other);
		}

		/// <summary>
		/// Serialize this message into a blob of raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to put bytes onto</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		
		}

		/// <summary>
		/// Deserialize this message from a stream of raw bytes.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		
		}
		
		/// <summary>
		/// Gets the byte length of this GetOnuLacpConfigurationRequest
		/// </summary>		
		/// <returns>The byte length of this GetOnuLacpConfigurationRequest</returns>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();
			return byteLength;
		}
        
		/// <summary>
		/// Create a complete clone of this GetOnuLacpConfigurationRequest
		/// </summary>
		/// <returns>Cloned GetOnuLacpConfigurationRequest</returns>
		public GetOnuLacpConfigurationRequest Clone()
		{
			var nw = new GetOnuLacpConfigurationRequest();
			nw.Target = (TaggedLabelBase)(this.Target.Clone());
			return nw;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Create a clone of this GetOnuLacpConfigurationRequest as a SetOnuLacpConfigurationResponse instance
		/// </summary>
		/// <returns>SetOnuLacpConfigurationResponse from GetOnuLacpConfigurationRequest</returns>
		public SetOnuLacpConfigurationResponse ToSetResponse()
		{
			var nw = new SetOnuLacpConfigurationResponse();
			nw.Target = (TaggedLabelBase)(this.Target.Clone());
			return nw;
		}

		
		/// <summary>
		/// Wrapper for a send result from an instance of GetOnuLacpConfigurationRequest
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
			: base(result)
			{
                
				if (IsSuccess)
				{
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					}
				}
			}
			
			/// <summary>
			/// The request of this SendResult wrapper.  This is what was submitted by the caller.
			/// </summary>
			public new GetOnuLacpConfigurationRequest Request
			{
				get { return (GetOnuLacpConfigurationRequest)base.Request; }
			}
			
			/// <summary>
			/// The response of this SendResult wrapper.  This contains whatever the OLT returned that matched up with what the caller submitted.
			/// </summary>
			public new GetOnuLacpConfigurationResponse Response
			{
				get { return (GetOnuLacpConfigurationResponse)base.Response; }
			}
		}
	}
	
	/// <summary>
	/// Base class for GetOnuLacpConfigurationResponse, which contains all fields, less any overrides for fields with fixed values
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
	public class GetOnuLacpConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOnuLacpConfigurationResponseBase>
	{
		private TaggedLabelBase target;
		private UInt16 bitmap;
		public GetOnuLacpConfigurationResponseBase()
		{
			this.target = new TaggedLabelUnknown();
			this.bitmap = 0;
		}
		
		/// <summary>
		/// Constuct a GetOnuLacpConfigurationResponseBase instance.
		/// </summary>
		/// <param name="target"> Field</param>
		/// <param name="bitmap">Bitmap of links to forward LACP frames to Field</param>
		public GetOnuLacpConfigurationResponseBase(TaggedLabelBase target, UInt16 bitmap)
		:this()
		{
			this.Target = target;
			this.Bitmap = bitmap;
		}
		
		/// <summary>
		/// Get the Target parameter.
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set 
			{
				if (ReferenceEquals(value, this.Target))
				{
					return;
				}
				
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				target = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Get the Bitmap of links to forward LACP frames to parameter.
		/// </summary>
		public UInt16 Bitmap
		{
			get { return bitmap; }
			set {
				if(value == this.Bitmap)
				{
					return;
				}
				
				
				bitmap = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Bitmap"));
			}
		}
		
		/// <summary>
		/// Overrides Object.Equals(object other).  Check if this instance is logically equal to another.
		/// </summary>
		/// <param name="other">Other instance to check.</param>
		/// <returns>true only if both instances are logically equal</returns>
		public bool Equals(GetOnuLacpConfigurationResponseBase other)
		{
			if(other == null)
			{
				return false;
			}
			var lhs = this;
			var rhs = other;
			
			if(
			!lhs.Target.Equals(rhs.Target))
			{
				return false;
			}

			if (this.Bitmap.Equals(other.Bitmap))
			{
				return true;
			}

			
			
			return false;
		}
		
		/// <summary>
		/// Serialize this message base into a blob of raw bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter to place bytes on</param>
		public override void Pack(BinaryWriter writer)
		{	
			// Write Target to writer
			target.Pack(writer);
		
			// Write Bitmap to writer
			writer.Write(this.Bitmap);
		
		}

		/// <summary>
		/// Deserialize this message base from a stream of raw bytes.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Read Target from reader
			try
			{
				this.Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException exc)
			{
				throw new MessageUnpackException("Target", exc.FailurePath);
			}
		
			// Read Bitmap from reader
			try
			{
				this.Bitmap = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Bitmap");
			}
		
		}
		
		/// <summary>
		/// Get the byte length of this GetOnuLacpConfigurationResponseBase
		/// </summary>		
		/// <returns>The byte length of this GetOnuLacpConfigurationResponseBase</returns>
		public virtual int GetByteLength()
		{
			int byteLength = 0;

			// Target is variable length field of TaggedLabelBase type
			byteLength += ((IHasByteLength)this.Target).GetByteLength();
			byteLength += 2;
			
			return byteLength;
		}
	}
	
	/// <summary>
	/// Message for responding to a GetOnuLacpConfiguration
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
    public class GetOnuLacpConfigurationResponse : GetOnuLacpConfigurationResponseBase, IMessageResponse, IEquatable<GetOnuLacpConfigurationResponse>, ICloneable
    {
		public GetOnuLacpConfigurationResponse() : base()
		{
		}
		

		
		/// <summary>
		/// Get the ID for this message part, which is the ID in the TIP document
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 244; }
		}
		
		
		
		
		
		/// <summary>
		/// Overrides Object.Equals(object other).  Check if this instance is logically equal to another.
		/// </summary>
		/// <param name="other">Other instance to check.</param>
		/// <returns>true only if both instances are logically equal</returns>
		public bool Equals(GetOnuLacpConfigurationResponse other)
		{
			if(other == null)
			{
				return false;
			}
			
			return base.Equals(other);
		}

		/// <summary>
		/// Serialize this message into a blob of raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to put bytes onto</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		
		}

		/// <summary>
		/// Deserialize this message from a stream of raw bytes.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		
		}
		
		/// <summary>
		/// Gets the byte length of this GetOnuLacpConfigurationResponse
		/// </summary>		
		/// <returns>The byte length of this GetOnuLacpConfigurationResponse</returns>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();
			return byteLength;
		}
        
		/// <summary>
		/// Create a complete clone of this GetOnuLacpConfigurationResponse
		/// </summary>
		/// <returns>Cloned GetOnuLacpConfigurationResponse</returns>
		public GetOnuLacpConfigurationResponse Clone()
		{
			var nw = new GetOnuLacpConfigurationResponse();
			nw.Target = (TaggedLabelBase)(this.Target.Clone());
			nw.Bitmap = this.Bitmap;
			return nw;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Create a clone of this GetOnuLacpConfigurationResponse as a SetOnuLacpConfigurationRequest instance
		/// </summary>
		/// <returns>SetOnuLacpConfigurationRequest from GetOnuLacpConfigurationResponse</returns>
		public SetOnuLacpConfigurationRequest ToSetRequest()
		{
			var nw = new SetOnuLacpConfigurationRequest();
			nw.Target = (TaggedLabelBase)(this.Target.Clone());
			nw.Bitmap = this.Bitmap;
			return nw;
		}

		
		
    }
	
		/// <summary>
		/// Message descriptor for the GetOnuLacpConfigurationRequest and GetOnuLacpConfigurationResponse
		/// </summary>
	internal class GetOnuLacpConfigurationDescriptor : MessageDescriptor
	{
		public GetOnuLacpConfigurationDescriptor()
		: base(typeof(GetOnuLacpConfigurationRequest), typeof(GetOnuLacpConfigurationResponse), (UInt16)244, "GetOnuLacpConfiguration", "Get ONU LACP Configuration ", "ONU LACP pass-through configuration", Categories.Orphan)
		{
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOnuLacpConfigurationRequest, SetOnuLacpConfigurationResponse>("Set ONU LACP Configuration Response", 245, ToSetResponse),
				};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<GetOnuLacpConfigurationResponse, SetOnuLacpConfigurationRequest>("Set ONU LACP Configuration Request", 245, ToSetRequest),
				};
			}
		}
		
		private static SetOnuLacpConfigurationResponse ToSetResponse(GetOnuLacpConfigurationRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetOnuLacpConfigurationRequest ToSetRequest(GetOnuLacpConfigurationResponse source)
		{
			return source.ToSetRequest();
		}
		
		
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor(),
				new GetOnuLacpConfiguration_Response_BitmapFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuLacpConfiguration_IDField_TargetFieldDescriptor(),
				new GetOnuLacpConfiguration_Response_BitmapFieldDescriptor(),
			};
		}
		
		
		
	}
	/// <summary>
	/// Descriptor for the Target (IDField) field
	/// </summary>
	internal class GetOnuLacpConfiguration_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetOnuLacpConfigurationRequestBase, GetOnuLacpConfigurationResponseBase>
	{
		public GetOnuLacpConfiguration_IDField_TargetFieldDescriptor()
		:base("Target", "Target", "Target ONU port or ONU link")
		{}
		
		public override TaggedLabelBase GetValue(GetOnuLacpConfigurationRequestBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetOnuLacpConfigurationRequestBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}
		
		public override TaggedLabelBase GetValue(GetOnuLacpConfigurationResponseBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetOnuLacpConfigurationResponseBase parent, TaggedLabelBase value)
		{
			parent.Target = value;
		}
	}
	/// <summary>
	/// Descriptor for the Bitmap of links to forward LACP frames to (Field) field
	/// </summary>
	internal class GetOnuLacpConfiguration_Response_BitmapFieldDescriptor : FieldDescriptor<UInt16, GetOnuLacpConfigurationResponseBase>
	{
		public GetOnuLacpConfiguration_Response_BitmapFieldDescriptor()
		:base("Bitmap", "Bitmap", "Bitmap of links to forward LACP frames to")
		{}
		
		public override UInt16 GetValue(GetOnuLacpConfigurationResponseBase parent)
		{
			return parent.Bitmap;
		}
		public override void SetValue(GetOnuLacpConfigurationResponseBase parent, UInt16 value)
		{
			parent.Bitmap = value;
		}
	}
}
