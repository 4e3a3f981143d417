using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Part of GetStatisticThreshold - Request and Response
	/// </summary>
	public class GetStatisticThresholdRequestBase
		: PackableNotifyBase, IEquatable<GetStatisticThresholdRequestBase>
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public GetStatisticThresholdRequestBase() : base()
		{
			// These defaults give a valid message that packs to 11 bytes before any field has been
			// set.
			target = TaggedLabel.Empty;
			dir = Direction.Upstream;
			stat = StatId.Num_Bytes_Rx_Ok;
			thresh = new StatsThreshold();
		}

		/// <summary>
		/// Constructor, full argument
		/// </summary>
		public GetStatisticThresholdRequestBase(
					TaggedLabel target,
					Direction dir,
					StatId stat,
					StatsThreshold thresh) : this()
		{
			// The properties are used here instead of the fields, so a null thresh throws
			// ArgumentNullException and each changed value raises PropertyChanged.
			this.Target = target;
			this.Dir = dir;
			this.Stat = stat;
			this.Thresh = thresh;
		}
		private TaggedLabel target;

		/// <summary>
		/// Target device
		/// </summary>
		public TaggedLabel Target
		{
			get { return target; }
			set
			{
				// Enum values compare by value, so assigning the current value raises no
				// PropertyChanged event.
				if (value == this.Target)
					return;
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		private Direction dir;

		/// <summary>
		/// Direction
		/// </summary>
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == this.Dir)
					return;
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}
		private StatId stat;

		/// <summary>
		/// Statstic
		/// </summary>
		public StatId Stat
		{
			get { return stat; }
			set
			{
				if (value == this.Stat)
					return;
				stat = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Stat"));
			}
		}
		private StatsThreshold thresh;

		/// <summary>
		/// Threshold info
		/// </summary>
		public StatsThreshold Thresh
		{
			get { return thresh; }
			set
			{
				// Reference comparison only: assigning an equal but distinct threshold object
				// still replaces it and raises PropertyChanged.
				if ((object)value == (object)this.Thresh)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();
				thresh = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Thresh"));
			}
		}

		/// <summary>
		/// Returns true of the field values of the two structures are equal, false otherwise
		/// </summary>
		/// <param name="other">The other structure to compare</param>
		/// <returns>A bool representing equality</returns>
		public bool Equals( GetStatisticThresholdRequestBase other )
		{
			if ((object)other == null)
				return false;
			return
				this.Target.Equals(other.Target) &&
				this.Dir.Equals(other.Dir) &&
				this.Stat.Equals(other.Stat) &&
				this.Thresh.Equals(other.Thresh) ;
		}

		/// <summary>
		/// Packs the structure to a byte stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Each enum is written as a single byte, so its underlying value must fit in 0–255 or
			// it is truncated on the wire.
			writer.Write((byte)target);
			writer.Write((byte)dir);
			writer.Write((byte)stat);
			Thresh.Pack(writer);
		}

		/// <summary>
		/// Unpacks the structure from a byte stream
		/// </summary>
		/// <param name="reader">the stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// A byte is cast straight to the enum without a range check, so an unknown value
				// from the device is kept as an undefined enum value instead of failing.
				Target = (TaggedLabel)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Target");
			}
			try
			{
				Dir = (Direction)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Dir");
			}
			try
			{
				Stat = (StatId)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Stat");
			}
			try
			{
				// Only MessageUnpackException is rewrapped with "Thresh" in front of its path;
				// other exception types are not wrapped.
				Thresh.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Thresh", e.FailurePath);
			}
		}

		/// <summary>
		/// Computes the number of bytes needed to represent the structure once it is packed.
		/// </summary>
		/// <returns>The number of bytes the structure will take to represent</returns>
		public virtual int GetByteLength()
		{
			// Three one-byte enums plus an 8-byte threshold, so 1 + 1 + 1 + 8 = 11 bytes; this
			// must stay in step with Pack.
			int result = 0;
			result += 1; // TaggedLabel
			result += 1; // Direction
			result += 1; // StatId
			result += 8; // StatsThreshold
			return result;
		}
	}

	/// <summary>
	/// Request for GetStatisticThreshold
	/// </summary>
	public class GetStatisticThresholdRequest
		: GetStatisticThresholdRequestBase, IMessageRequest, IEquatable<GetStatisticThresholdRequest>
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public GetStatisticThresholdRequest() : base()
		{
		}

		/// <summary>
		/// Constructor, full argument
		/// </summary>
		public GetStatisticThresholdRequest(
					TaggedLabel target,
					Direction dir,
					StatId stat,
					StatsThreshold thresh) : this()
		{
			this.Target = target;
			this.Dir = dir;
			this.Stat = stat;
			this.Thresh = thresh;
		}

		/// <summary>
		/// The request and response share ID 0x0040, which is how a reply is matched to this
		/// request type.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0040; }
		}

		/// <summary>
		/// Sends a request and expects a response
		/// Does not throw an exception if there is an error in the communication or response status
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The ResultContainer </returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A new, empty response object is handed to Send to be filled in; SendResult then
			// checks that the ID fields of the reply match those of the request.
			return new SendResult(
					olt.Send(this, new GetStatisticThresholdResponse()));
		}


		/// <summary>
		/// Sends a request and expects a response
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The Response from the OLT</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			// TrySend returns errors inside the result; this line turns them into exceptions. An
			// ID mismatch, however, is thrown from the SendResult constructor in both TrySend and
			// Send.
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends a request and expects a response
		/// Does not throw an exception if there is an error in the communication or response status
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The ResultContainer </returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
					olt.Send(this, new GetStatisticThresholdResponse(), timeout));
		}


		/// <summary>
		/// Sends a request and expects a response
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The Response from the OLT</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends a request and expects a response
		/// Does not throw an exception if there is an error in the communication or response status
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The ResultContainer </returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(
					olt.Send(this, new GetStatisticThresholdResponse(), timeoutMs));
		}


		/// <summary>
		/// Sends a request and expects a response
		/// </summary>
		/// <param name="olt">The connection to the OLT</param>
		/// <returns>The Response from the OLT</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Returns true of the field values of the two structures are equal, false otherwise
		/// </summary>
		/// <param name="other">The other structure to compare</param>
		/// <returns>A bool representing equality</returns>
		public bool Equals( GetStatisticThresholdRequest other )
		{
			if ((object)other == null)
				return false;
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the structure to a byte stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the structure from a byte stream
		/// </summary>
		/// <param name="reader">the stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Computes the number of bytes needed to represent the structure once it is packed.
		/// </summary>
		/// <returns>The number of bytes the structure will take to represent</returns>
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}

		/// <summary>
		/// Creates a duplicate copy of the structure
		/// </summary>
		/// <returns>A duplicate of the structure</returns>
		public GetStatisticThresholdRequest Clone()
		{
			GetStatisticThresholdRequest result = new GetStatisticThresholdRequest();
			result.Target = this.Target;
			result.Dir = this.Dir;
			result.Stat = this.Stat;
			// The threshold is deep-copied, while the enums are values and are copied by
			// assignment.
			result.Thresh = this.Thresh.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Creates a Message Part SetStatisticThresholdRequest using the values from this message part
		/// </summary>
		public SetStatisticThresholdRequest ToSetRequest()
		{
			// The Get and Set messages carry the same four fields, so the values are copied one
			// for one, with Thresh cloned so the two messages do not share it.
			SetStatisticThresholdRequest result = new SetStatisticThresholdRequest();
			result.Target = this.Target;
			result.Dir = this.Dir;
			result.Stat = this.Stat;
			result.Thresh = this.Thresh.Clone();
			return result;
		}

		/// <summary>
		/// Wrapper class for SendRawMessageResponse
		///  - Represents a result of sending a request
		///  - Adds type-specific accessors for Request and Response
		///  - If this is a blocking request and the response was valid, checks that
		///    ID fields returned in the response match the values sent in the request
		/// </summary>
		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				:base(result)
			{
				// ID fields are only compared when the exchange succeeded; on failure, Response
				// may not hold a valid reply.
				if (base.IsSuccess)
				{
					// Target, Dir and Stat identify which threshold was read; a reply for a
					// different one throws instead of returning wrong data. Thresh is not
					// compared, because it is the value being read.
					if (!this.Request.Target.Equals(this.Response.Target))
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
					if (!this.Request.Dir.Equals(this.Response.Dir))
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Dir value was {0}, is now {1}", this.Request.Dir, this.Response.Dir));
					if (!this.Request.Stat.Equals(this.Response.Stat))
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Stat value was {0}, is now {1}", this.Request.Stat, this.Response.Stat));
				}
			}

			/// <summary>
			/// Type-specific accessor for Request
			/// </summary>
			public new GetStatisticThresholdRequest Request
			{
				get
				{
					// The cast through object holds as long as this result was built from a send
					// of a GetStatisticThresholdRequest, as TrySend does.
					return (GetStatisticThresholdRequest)(object)base.Request;
				}
			}

			/// <summary>
			/// Type-specific accessor for Response
			/// </summary>
			public new GetStatisticThresholdResponse Response
			{
				get
				{
					return (GetStatisticThresholdResponse)(object)base.Response;
				}
			}
		}
	}

	/// <summary>
	/// Part of GetStatisticThreshold - Response
	/// </summary>
	public class GetStatisticThresholdResponseBase
		: PackableNotifyBase, IEquatable<GetStatisticThresholdResponseBase>
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public GetStatisticThresholdResponseBase() : base()
		{
			// These defaults and the rest of this class mirror GetStatisticThresholdRequestBase
			// field for field, because both share the same 11-byte layout.
			target = TaggedLabel.Empty;
			dir = Direction.Upstream;
			stat = StatId.Num_Bytes_Rx_Ok;
			thresh = new StatsThreshold();
		}

		/// <summary>
		/// Constructor, full argument
		/// </summary>
		public GetStatisticThresholdResponseBase(
					TaggedLabel target,
					Direction dir,
					StatId stat,
					StatsThreshold thresh) : this()
		{
			this.Target = target;
			this.Dir = dir;
			this.Stat = stat;
			this.Thresh = thresh;
		}
		private TaggedLabel target;

		/// <summary>
		/// Target device
		/// </summary>
		public TaggedLabel Target
		{
			get { return target; }
			set
			{
				if (value == this.Target)
					return;
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		private Direction dir;

		/// <summary>
		/// Direction
		/// </summary>
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == this.Dir)
					return;
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}
		private StatId stat;

		/// <summary>
		/// Statstic
		/// </summary>
		public StatId Stat
		{
			get { return stat; }
			set
			{
				if (value == this.Stat)
					return;
				stat = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Stat"));
			}
		}
		private StatsThreshold thresh;

		/// <summary>
		/// Threshold info
		/// </summary>
		public StatsThreshold Thresh
		{
			get { return thresh; }
			set
			{
				// Reference comparison only, as on the request side; null is rejected.
				if ((object)value == (object)this.Thresh)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();
				thresh = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Thresh"));
			}
		}

		/// <summary>
		/// Returns true of the field values of the two structures are equal, false otherwise
		/// </summary>
		/// <param name="other">The other structure to compare</param>
		/// <returns>A bool representing equality</returns>
		public bool Equals( GetStatisticThresholdResponseBase other )
		{
			if ((object)other == null)
				return false;
			return
				this.Target.Equals(other.Target) &&
				this.Dir.Equals(other.Dir) &&
				this.Stat.Equals(other.Stat) &&
				this.Thresh.Equals(other.Thresh) ;
		}

		/// <summary>
		/// Packs the structure to a byte stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)target);
			writer.Write((byte)dir);
			writer.Write((byte)stat);
			Thresh.Pack(writer);
		}

		/// <summary>
		/// Unpacks the structure from a byte stream
		/// </summary>
		/// <param name="reader">the stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unknown byte values are cast into the enum without validation.
				Target = (TaggedLabel)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Target");
			}
			try
			{
				Dir = (Direction)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Dir");
			}
			try
			{
				Stat = (StatId)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Stat");
			}
			try
			{
				Thresh.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Thresh", e.FailurePath);
			}
		}

		/// <summary>
		/// Computes the number of bytes needed to represent the structure once it is packed.
		/// </summary>
		/// <returns>The number of bytes the structure will take to represent</returns>
		public virtual int GetByteLength()
		{
			// The sum 1 + 1 + 1 + 8 = 11 bytes must match the request side, since both messages
			// use ID 0x0040.
			int result = 0;
			result += 1; // TaggedLabel
			result += 1; // Direction
			result += 1; // StatId
			result += 8; // StatsThreshold
			return result;
		}
	}

	/// <summary>
	/// Response for GetStatisticThreshold
	/// </summary>
	public class GetStatisticThresholdResponse
		: GetStatisticThresholdResponseBase, IMessageResponse, IEquatable<GetStatisticThresholdResponse>
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public GetStatisticThresholdResponse() : base()
		{
		}

		ushort IMessagePart.MessageID
		{
			get { return 0x0040; }
		}

		/// <summary>
		/// Returns true of the field values of the two structures are equal, false otherwise
		/// </summary>
		/// <param name="other">The other structure to compare</param>
		/// <returns>A bool representing equality</returns>
		public bool Equals( GetStatisticThresholdResponse other )
		{
			if ((object)other == null)
				return false;
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the structure to a byte stream
		/// </summary>
		/// <param name="writer">The stream to pack to</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the structure from a byte stream
		/// </summary>
		/// <param name="reader">the stream to unpack from</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Computes the number of bytes needed to represent the structure once it is packed.
		/// </summary>
		/// <returns>The number of bytes the structure will take to represent</returns>
		public override int GetByteLength()
		{
			int result = base.GetByteLength();
			return result;
		}

		/// <summary>
		/// Creates a duplicate copy of the structure
		/// </summary>
		/// <returns>A duplicate of the structure</returns>
		public GetStatisticThresholdResponse Clone()
		{
			GetStatisticThresholdResponse result = new GetStatisticThresholdResponse();
			result.Target = this.Target;
			result.Dir = this.Dir;
			result.Stat = this.Stat;
			result.Thresh = this.Thresh.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Creates a Message Part SetStatisticThresholdResponse using the values from this message part
		/// </summary>
		public SetStatisticThresholdResponse ToSetResponse()
		{
			SetStatisticThresholdResponse result = new SetStatisticThresholdResponse();
			result.Target = this.Target;
			result.Dir = this.Dir;
			result.Stat = this.Stat;
			result.Thresh = this.Thresh.Clone();
			return result;
		}

	}

	/// <summary>
	/// Message Descriptor for GetStatisticThreshold
	/// </summary>
	class GetStatisticThresholdDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Identifies the GetStatisticThreshold messages
		/// </summary>
		public GetStatisticThresholdDescriptor()
			: base(typeof(GetStatisticThresholdRequest),
				typeof(GetStatisticThresholdResponse),
				0x0040, "GetStatisticThreshold", "Get Statistic Threshold", "Statistic alarm thresholds", Categories.Alarms)
		{
		}

		/// <summary>
		/// Conversion for message Get Statistic Threshold - Request
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// This lets a Get request be turned into a Set request with ID 0x0041, reusing the
				// same Target, Dir, Stat and Thresh.
				return new IMessageConverter[]
				{
					new MessageConverter<GetStatisticThresholdRequest, SetStatisticThresholdRequest>(
					"Set Statistic Threshold Request",
					0x0041,
					new MessagePartConverter<GetStatisticThresholdRequest, SetStatisticThresholdRequest>(ToSetRequest)),
				};
			}
		}
		/// <summary>
		/// Conversion for message Get Statistic Threshold - Response
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetStatisticThresholdResponse, SetStatisticThresholdResponse>(
					"Set Statistic Threshold Response",
					0x0041,
					new MessagePartConverter<GetStatisticThresholdResponse, SetStatisticThresholdResponse>(ToSetResponse)),
				};
			}
		}
	
		static private SetStatisticThresholdRequest ToSetRequest(GetStatisticThresholdRequest source)
		{
			return source.ToSetRequest();
		}

		static private SetStatisticThresholdResponse ToSetResponse(GetStatisticThresholdResponse source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Enumerate fields for message Get Statistic Threshold
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Thresh is listed twice, once for each side, because a single descriptor class
			// handles only one parent type; the ID fields are shared by request and response.
			return new IFieldDescriptor[]
			{
				new GetStatisticThreshold_IDField_TargetFieldDescriptor(),
				new GetStatisticThreshold_IDField_DirFieldDescriptor(),
				new GetStatisticThreshold_IDField_StatFieldDescriptor(),
				new GetStatisticThreshold_Request_ThreshFieldDescriptor(),
				new GetStatisticThreshold_Response_ThreshFieldDescriptor(),
			};
		}
		/// <summary>
		/// Enumerate ID fields for message Get Statistic Threshold
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetStatisticThreshold_IDField_TargetFieldDescriptor(),
				new GetStatisticThreshold_IDField_DirFieldDescriptor(),
				new GetStatisticThreshold_IDField_StatFieldDescriptor(),
			};
		}
		/// <summary>
		/// Enumerate fields for message Get Statistic Threshold - Request
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetStatisticThreshold_IDField_TargetFieldDescriptor(),
				new GetStatisticThreshold_IDField_DirFieldDescriptor(),
				new GetStatisticThreshold_IDField_StatFieldDescriptor(),
				new GetStatisticThreshold_Request_ThreshFieldDescriptor(),
			};
		}
		/// <summary>
		/// Enumerate fields for message Get Statistic Threshold - Response
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetStatisticThreshold_IDField_TargetFieldDescriptor(),
				new GetStatisticThreshold_IDField_DirFieldDescriptor(),
				new GetStatisticThreshold_IDField_StatFieldDescriptor(),
				new GetStatisticThreshold_Response_ThreshFieldDescriptor(),
			};
		}

	}

	/// <summary>
	/// The ID-field descriptors handle both the request and the response base types, since these
	/// fields must match across the exchange.
	/// </summary>
	class GetStatisticThreshold_IDField_TargetFieldDescriptor :
			FieldDescriptor<TaggedLabel, GetStatisticThresholdRequestBase, GetStatisticThresholdResponseBase>
	{
		public GetStatisticThreshold_IDField_TargetFieldDescriptor()
			:base("Target", "Target", "Target device")
		{
		}


		public override TaggedLabel GetValue(GetStatisticThresholdRequestBase parent)
		{
			return parent.Target;
		}


		public override void SetValue(GetStatisticThresholdRequestBase parent, TaggedLabel value)
		{
			parent.Target = value;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override TaggedLabel GetValue(GetStatisticThresholdResponseBase parent)
		{
			return parent.Target;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override void SetValue(GetStatisticThresholdResponseBase parent, TaggedLabel value)
		{
			parent.Target = value;
		}
	}

	class GetStatisticThreshold_IDField_DirFieldDescriptor :
			FieldDescriptor<Direction, GetStatisticThresholdRequestBase, GetStatisticThresholdResponseBase>
	{
		public GetStatisticThreshold_IDField_DirFieldDescriptor()
			:base("Dir", "Dir", "Direction")
		{
		}


		public override Direction GetValue(GetStatisticThresholdRequestBase parent)
		{
			return parent.Dir;
		}


		public override void SetValue(GetStatisticThresholdRequestBase parent, Direction value)
		{
			parent.Dir = value;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override Direction GetValue(GetStatisticThresholdResponseBase parent)
		{
			return parent.Dir;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override void SetValue(GetStatisticThresholdResponseBase parent, Direction value)
		{
			parent.Dir = value;
		}
	}

	class GetStatisticThreshold_IDField_StatFieldDescriptor :
			FieldDescriptor<StatId, GetStatisticThresholdRequestBase, GetStatisticThresholdResponseBase>
	{
		public GetStatisticThreshold_IDField_StatFieldDescriptor()
			:base("Stat", "Stat", "Statstic")
		{
		}


		public override StatId GetValue(GetStatisticThresholdRequestBase parent)
		{
			return parent.Stat;
		}


		public override void SetValue(GetStatisticThresholdRequestBase parent, StatId value)
		{
			parent.Stat = value;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override StatId GetValue(GetStatisticThresholdResponseBase parent)
		{
			return parent.Stat;
		}
		/// <summary>
		/// Implementation for type GetStatisticThresholdResponseBase
		/// </summary>
		public override void SetValue(GetStatisticThresholdResponseBase parent, StatId value)
		{
			parent.Stat = value;
		}
	}

	class GetStatisticThreshold_Request_ThreshFieldDescriptor :
			FieldDescriptor<StatsThreshold, GetStatisticThresholdRequestBase>
	{
		public GetStatisticThreshold_Request_ThreshFieldDescriptor()
			:base("Thresh", "Thresh", "Threshold info")
		{
		}


		public override StatsThreshold GetValue(GetStatisticThresholdRequestBase parent)
		{
			return parent.Thresh;
		}


		public override void SetValue(GetStatisticThresholdRequestBase parent, StatsThreshold value)
		{
			parent.Thresh = value;
		}
	}

	class GetStatisticThreshold_Response_ThreshFieldDescriptor :
			FieldDescriptor<StatsThreshold, GetStatisticThresholdResponseBase>
	{
		public GetStatisticThreshold_Response_ThreshFieldDescriptor()
			:base("Thresh", "Thresh", "Threshold info")
		{
		}


		public override StatsThreshold GetValue(GetStatisticThresholdResponseBase parent)
		{
			return parent.Thresh;
		}


		public override void SetValue(GetStatisticThresholdResponseBase parent, StatsThreshold value)
		{
			parent.Thresh = value;
		}
	}
}
