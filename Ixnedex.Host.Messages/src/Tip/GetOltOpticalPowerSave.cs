/*
 * Models the reply to a get-optical-power-save message for one port. The record holds a port
 * label, an enabled flag and seven unsigned millisecond timings, raises change notifications when
 * a value changes, and serializes its fields in a fixed order. The response subclass ties the
 * record to message ID 0x278, adds cloning, and can build a set request carrying the same values.
 * The descriptor registers the request/response pair under that ID and supplies converters to the
 * set message, ID 0x279. It also lists one field descriptor per property; each reads and writes
 * the property generically and reports the same default the parameterless constructor assigns.
 * Pack, Unpack, Equals and GetByteLength all walk the fields in one order, so a new field has to
 * be added to each of them in the same position.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	public class GetOltOpticalPowerSaveResponseBase : PackableNotifyBase, IEquatable<GetOltOpticalPowerSaveResponseBase>
	{
		/// <summary>
		/// Created in the constructor, and the setter rejects null, so Pack, Equals and Clone can
		/// dereference it without a check.
		/// </summary>
		private Utilities.PortLabel port;
		/// <summary>
		/// Packed as a single byte.
		/// </summary>
		private bool enabled;
		/// <summary>
		/// This and the six fields below are unsigned 32-bit millisecond values, each packed as
		/// four little-endian bytes; no range is enforced, so 0 and uint.MaxValue are both
		/// accepted.
		/// </summary>
		private uint sleepAfterNoTrafficForMs;
		private uint offTimeMs;
		private uint minOnTimeMs;
		private uint minOnuOffTimeMs;
		private uint sleepCheckTimerMs;
		private uint timeForOnuToBeginToSleepms;
		private uint graceTimeAfterWakeupForOnuToReturnMs;


		#region Public Constructor

		/// <summary>
		/// Assigns fields directly, so construction raises no PropertyChanged. The numbers match
		/// the DefaultValue each field descriptor below reports (for example 100 for
		/// SleepAfterNoTrafficForMs and 200 for OffTimeMs), so changing one side leaves the two
		/// disagreeing.
		/// </summary>
		public GetOltOpticalPowerSaveResponseBase()
		{
			
			this.port = new Utilities.PortLabel();
			this.enabled = false;
			this.sleepAfterNoTrafficForMs = 100;
			this.offTimeMs = 200;
			this.minOnTimeMs = 20;
			this.minOnuOffTimeMs = 50;
			this.sleepCheckTimerMs = 50;
			this.timeForOnuToBeginToSleepms = 20;
			this.graceTimeAfterWakeupForOnuToReturnMs = 20;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so every field starts at its default and
		/// port is non-null. Each argument then goes through its property setter, which raises
		/// PropertyChanged only where the argument differs from the default, and throws for a null
		/// port once the setter's null test is reached.
		/// </summary>
		public GetOltOpticalPowerSaveResponseBase(Utilities.PortLabel port, bool enabled, uint sleepAfterNoTrafficForMs, uint offTimeMs, uint minOnTimeMs, uint minOnuOffTimeMs, uint sleepCheckTimerMs, uint timeForOnuToBeginToSleepms, uint graceTimeAfterWakeupForOnuToReturnMs):this()
		{
			this.Port = port;
			this.Enabled = enabled;
			this.SleepAfterNoTrafficForMs = sleepAfterNoTrafficForMs;
			this.OffTimeMs = offTimeMs;
			this.MinOnTimeMs = minOnTimeMs;
			this.MinOnuOffTimeMs = minOnuOffTimeMs;
			this.SleepCheckTimerMs = sleepCheckTimerMs;
			this.TimeForOnuToBeginToSleepms = timeForOnuToBeginToSleepms;
			this.GraceTimeAfterWakeupForOnuToReturnMs = graceTimeAfterWakeupForOnuToReturnMs;
		}

		#endregion

		#region Public Properties

		public Utilities.PortLabel Port
		{
			get
			{
				return this.port;
			}
			set
			{
				// Returns before the null test when the value equals the current one. The == here
				// is reference equality unless PortLabel overloads it, so assigning the same
				// instance raises no event.
				if (value == this.Port)
					return;

				// Keeps the field non-null; a null value leaves the old port in place and throws.
				if (value == null)
					throw new ArgumentNullException();
				
				this.port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				// Same pattern as every setter below: an unchanged value returns early with no
				// event, and a changed value is stored before PropertyChanged fires, so handlers
				// read the new value.
				if (value == this.Enabled)
					return;

				
				this.enabled = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		public uint SleepAfterNoTrafficForMs
		{
			get
			{
				return this.sleepAfterNoTrafficForMs;
			}
			set
			{
				// Early return on an unchanged value; for example, setting 100 on a freshly
				// constructed instance raises nothing, while setting 150 raises one event named
				// "SleepAfterNoTrafficForMs".
				if (value == this.SleepAfterNoTrafficForMs)
					return;

				
				this.sleepAfterNoTrafficForMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SleepAfterNoTrafficForMs"));
			}
		}

		public uint OffTimeMs
		{
			get
			{
				return this.offTimeMs;
			}
			set
			{
				if (value == this.OffTimeMs)
					return;

				
				this.offTimeMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OffTimeMs"));
			}
		}

		public uint MinOnTimeMs
		{
			get
			{
				return this.minOnTimeMs;
			}
			set
			{
				if (value == this.MinOnTimeMs)
					return;

				
				this.minOnTimeMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("MinOnTimeMs"));
			}
		}

		public uint MinOnuOffTimeMs
		{
			get
			{
				return this.minOnuOffTimeMs;
			}
			set
			{
				if (value == this.MinOnuOffTimeMs)
					return;

				
				this.minOnuOffTimeMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("MinOnuOffTimeMs"));
			}
		}

		public uint SleepCheckTimerMs
		{
			get
			{
				return this.sleepCheckTimerMs;
			}
			set
			{
				if (value == this.SleepCheckTimerMs)
					return;

				
				this.sleepCheckTimerMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("SleepCheckTimerMs"));
			}
		}

		public uint TimeForOnuToBeginToSleepms
		{
			get
			{
				return this.timeForOnuToBeginToSleepms;
			}
			set
			{
				if (value == this.TimeForOnuToBeginToSleepms)
					return;

				
				this.timeForOnuToBeginToSleepms = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TimeForOnuToBeginToSleepms"));
			}
		}

		public uint GraceTimeAfterWakeupForOnuToReturnMs
		{
			get
			{
				return this.graceTimeAfterWakeupForOnuToReturnMs;
			}
			set
			{
				if (value == this.GraceTimeAfterWakeupForOnuToReturnMs)
					return;

				
				this.graceTimeAfterWakeupForOnuToReturnMs = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("GraceTimeAfterWakeupForOnuToReturnMs"));
			}
		}

		#endregion

		# region IEquatable Implementation

		/// <summary>
		/// Compares field by field in the same order Pack writes them and returns false at the
		/// first mismatch, so two instances are equal only when all nine values match. Port
		/// equality is whatever PortLabel.Equals defines.
		/// </summary>
		public bool Equals(GetOltOpticalPowerSaveResponseBase other)
		{
			if (other == null)
				return false;

			if (this.Port.Equals(other.Port) == false) return false;
			if (this.Enabled.Equals(other.Enabled) == false) return false;
			if (this.SleepAfterNoTrafficForMs.Equals(other.SleepAfterNoTrafficForMs) == false) return false;
			if (this.OffTimeMs.Equals(other.OffTimeMs) == false) return false;
			if (this.MinOnTimeMs.Equals(other.MinOnTimeMs) == false) return false;
			if (this.MinOnuOffTimeMs.Equals(other.MinOnuOffTimeMs) == false) return false;
			if (this.SleepCheckTimerMs.Equals(other.SleepCheckTimerMs) == false) return false;
			if (this.TimeForOnuToBeginToSleepms.Equals(other.TimeForOnuToBeginToSleepms) == false) return false;
			if (this.GraceTimeAfterWakeupForOnuToReturnMs.Equals(other.GraceTimeAfterWakeupForOnuToReturnMs) == false) return false;

			return true;
		}

		#endregion

		# region IBytePackable Implementation

		/// <summary>
		/// The wire layout is the port label, then one byte for Enabled, then seven uint32 values
		/// in declaration order. BinaryWriter writes each uint32 as four little-endian bytes, so
		/// 200 for OffTimeMs becomes C8 00 00 00.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
			writer.Write(this.Enabled);
			writer.Write(this.SleepAfterNoTrafficForMs);
			writer.Write(this.OffTimeMs);
			writer.Write(this.MinOnTimeMs);
			writer.Write(this.MinOnuOffTimeMs);
			writer.Write(this.SleepCheckTimerMs);
			writer.Write(this.TimeForOnuToBeginToSleepms);
			writer.Write(this.GraceTimeAfterWakeupForOnuToReturnMs);
		}

		/// <summary>
		/// Reads the fields in exactly the order Pack wrote them. Each read is wrapped so that any
		/// failure, such as the stream ending early, surfaces as a MessageUnpackException naming
		/// the field that failed, and the underlying exception is not kept. Fields read before the
		/// failure keep their new values, so a failed unpack can leave the object partly updated.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpacks into the existing label instead of assigning a new one, so the Port
				// setter and its change notification are not involved.
				this.Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}


			try
			{
				// BinaryReader.ReadBoolean consumes one byte and treats any nonzero byte as true.
				this.Enabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Enabled");
			}


			try
			{
				// From here on, each value is assigned through its property, so unpacking raises
				// PropertyChanged for every value that differs from the current one.
				this.SleepAfterNoTrafficForMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SleepAfterNoTrafficForMs");
			}


			try
			{
				this.OffTimeMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OffTimeMs");
			}


			try
			{
				this.MinOnTimeMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinOnTimeMs");
			}


			try
			{
				this.MinOnuOffTimeMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinOnuOffTimeMs");
			}


			try
			{
				this.SleepCheckTimerMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SleepCheckTimerMs");
			}


			try
			{
				this.TimeForOnuToBeginToSleepms = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimeForOnuToBeginToSleepms");
			}


			try
			{
				this.GraceTimeAfterWakeupForOnuToReturnMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("GraceTimeAfterWakeupForOnuToReturnMs");
			}

		}

		/// <summary>
		/// A fixed total that must match what Pack writes. It counts 8 bytes for the port label, 1
		/// for Enabled and 7 × 4 for the timings: 8 + 1 + 28 = 37. It is virtual so a subclass can
		/// add its own bytes on top of the base count.
		/// </summary>
		public virtual int GetByteLength()
		{
			int byteCount = 0;
			byteCount += 8;
			byteCount += 1;
			byteCount += 4;
			byteCount += 4;
			byteCount += 4;
			byteCount += 4;
			byteCount += 4;
			byteCount += 4;
			byteCount += 4;
			return byteCount;
		}

		#endregion
	}

	/// <summary>
	/// The concrete response type. It adds no fields, only the message ID, cloning and conversion
	/// to a set request.
	/// </summary>
	public class GetOltOpticalPowerSaveResponse : GetOltOpticalPowerSaveResponseBase, IMessageResponse, IEquatable<GetOltOpticalPowerSaveResponse>
	{

		#region Public Constructor

		public GetOltOpticalPowerSaveResponse()
		{
		}

		#endregion
		
		/// <summary>
		/// An explicit interface implementation, so the ID is visible only through IMessagePart. It
		/// matches the 0x278 the descriptor registers for this pair.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return (ushort)0x278; }
		}
		
		#region IEquatable Implementation

		/// <summary>
		/// The subclass has no fields of its own, so after the null test equality is the base field
		/// comparison.
		/// </summary>
		public bool Equals(GetOltOpticalPowerSaveResponse other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}

		#endregion

		# region IBytePackable Implementation

		/// <summary>
		/// The pass-through overrides below keep the base layout unchanged, so the packed length
		/// stays at 37 bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int byteCount = base.GetByteLength();
			return byteCount;
		}

		#endregion

		/// <summary>
		/// Builds the copy through the property setters on a fresh default instance. The port is
		/// duplicated with PortLabel.Clone instead of being shared by reference; the other values
		/// are value types and are copied as they are. Only values that differ from the defaults
		/// raise PropertyChanged on the new object.
		/// </summary>
		public GetOltOpticalPowerSaveResponse Clone()
		{
			GetOltOpticalPowerSaveResponse result = new GetOltOpticalPowerSaveResponse();
			result.Port			 = this.Port.Clone();
			result.Enabled			 = this.Enabled;
			result.SleepAfterNoTrafficForMs			 = this.SleepAfterNoTrafficForMs;
			result.OffTimeMs			 = this.OffTimeMs;
			result.MinOnTimeMs			 = this.MinOnTimeMs;
			result.MinOnuOffTimeMs			 = this.MinOnuOffTimeMs;
			result.SleepCheckTimerMs			 = this.SleepCheckTimerMs;
			result.TimeForOnuToBeginToSleepms			 = this.TimeForOnuToBeginToSleepms;
			result.GraceTimeAfterWakeupForOnuToReturnMs			 = this.GraceTimeAfterWakeupForOnuToReturnMs;
			return result;
		}

		/// <summary>
		/// Returns the typed copy as object for callers that hold only the non-generic ICloneable
		/// interface.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Copies all nine values, with the port cloned, into a new set request. The descriptor's
		/// response converter calls this to turn a received configuration into a request that
		/// writes the same configuration.
		/// </summary>
		public SetOltOpticalPowerSaveRequest ToSetRequest()
		{
			SetOltOpticalPowerSaveRequest result = new SetOltOpticalPowerSaveRequest();
			result.Port			 = this.Port.Clone();
			result.Enabled			 = this.Enabled;
			result.SleepAfterNoTrafficForMs			 = this.SleepAfterNoTrafficForMs;
			result.OffTimeMs			 = this.OffTimeMs;
			result.MinOnTimeMs			 = this.MinOnTimeMs;
			result.MinOnuOffTimeMs			 = this.MinOnuOffTimeMs;
			result.SleepCheckTimerMs			 = this.SleepCheckTimerMs;
			result.TimeForOnuToBeginToSleepms			 = this.TimeForOnuToBeginToSleepms;
			result.GraceTimeAfterWakeupForOnuToReturnMs			 = this.GraceTimeAfterWakeupForOnuToReturnMs;
			return result;
		}

	}


	/// <summary>
	/// Registers the get request and response types together under message ID 0x278 with its name,
	/// display text and category. It also supplies the converters and field lists the framework
	/// uses to handle this message generically.
	/// </summary>
	internal class GetOltOpticalPowerSaveDescriptor : MessageDescriptor
	{
		public GetOltOpticalPowerSaveDescriptor()
			: base(typeof(GetOltOpticalPowerSaveRequest), typeof(GetOltOpticalPowerSaveResponse), 0x278, "GetOltOpticalPowerSave", "Get OLT Optical Power Save ", "", Categories.NetworkParams)
		{
		}

		/// <summary>
		/// Offers one conversion for a get request: into a set response whose message ID is 0x279.
		/// The work is delegated to the request's own ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				yield return new MessageConverter<GetOltOpticalPowerSaveRequest, SetOltOpticalPowerSaveResponse>("Set Olt Optical Power Save Response", 0x279, new MessagePartConverter<GetOltOpticalPowerSaveRequest, SetOltOpticalPowerSaveResponse>(ToSetResponse));
			}
		}

		/// <summary>
		/// Offers one conversion for a get response: into a set request, ID 0x279, built by
		/// GetOltOpticalPowerSaveResponse.ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				yield return new MessageConverter<GetOltOpticalPowerSaveResponse, SetOltOpticalPowerSaveRequest>("Set Olt Optical Power Save Request", 0x279, new MessagePartConverter<GetOltOpticalPowerSaveResponse, SetOltOpticalPowerSaveRequest>(ToSetRequest));
			}
		}

		/// <summary>
		/// Static adapters that give the instance methods the shape MessagePartConverter expects.
		/// </summary>
		private static SetOltOpticalPowerSaveResponse ToSetResponse(GetOltOpticalPowerSaveRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOltOpticalPowerSaveRequest ToSetRequest(GetOltOpticalPowerSaveResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists the port first and then the response fields in the same order Pack writes them.
		/// Each call yields new descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			yield return new GetOltOpticalPowerSave_IDField_PortFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_EnabledFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor();
		}

		/// <summary>
		/// The port alone identifies which instance of this setting a message refers to.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			yield return new GetOltOpticalPowerSave_IDField_PortFieldDescriptor();
		}

		/// <summary>
		/// The request carries only the port; every other field appears on the response alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			yield return new GetOltOpticalPowerSave_IDField_PortFieldDescriptor();
		}

		/// <summary>
		/// Yields the same sequence as GetAllFields, because every field outside the port belongs
		/// to the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			yield return new GetOltOpticalPowerSave_IDField_PortFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_EnabledFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor();
			yield return new GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor();
		}


	}
	
	/// <summary>
	/// Generic over both the request and response bases, so one descriptor reads and writes Port on
	/// either side. It declares no default value, unlike the other fields.
	/// </summary>
	internal class GetOltOpticalPowerSave_IDField_PortFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetOltOpticalPowerSaveRequestBase, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_IDField_PortFieldDescriptor()
			: base("Port", "Port", "")
		{
		}

		public override Utilities.PortLabel GetValue(GetOltOpticalPowerSaveRequestBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetOltOpticalPowerSaveRequestBase parent, Utilities.PortLabel value)
		{
			// Goes through the property setter, so null and unchanged values follow that setter's
			// rules.
			parent.Port = value;
		}
		
		
		public override Utilities.PortLabel GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.Port;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, Utilities.PortLabel value)
		{
			parent.Port = value;
		}
	}
	
	
	/// <summary>
	/// Reports false as its default, matching the parameterless constructor, and reads and writes
	/// Enabled only on the response.
	/// </summary>
	internal class GetOltOpticalPowerSave_Response_EnabledFieldDescriptor : FieldDescriptor<bool, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_EnabledFieldDescriptor()
			: base("Enabled", "Enabled", "Whether or not this feature is enabled.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		public override bool DefaultValue
		{
			get
			{
				bool result = false;
				return result;
			}
		}

		public override bool GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.Enabled;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, bool value)
		{
			parent.Enabled = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_SleepAfterNoTrafficForMsFieldDescriptor()
			: base("SleepAfterNoTrafficForMs", "Sleep After No Traffic For Ms", "Keep ONU awake if its statistic has incremented in the last X ms")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 100 matches the value the constructor assigns to SleepAfterNoTrafficForMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 100;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.SleepAfterNoTrafficForMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.SleepAfterNoTrafficForMs = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_OffTimeMsFieldDescriptor()
			: base("OffTimeMs", "Off Time Ms", "Time to turn the ONU(s) off for.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 200 matches the constructor's OffTimeMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 200;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.OffTimeMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.OffTimeMs = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_MinOnTimeMsFieldDescriptor()
			: base("MinOnTimeMs", "Min On Time Ms", "After a sleep, the min time an ONU will be kept awake before being told to sleep again.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 20 matches the constructor's MinOnTimeMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 20;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.MinOnTimeMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.MinOnTimeMs = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_MinOnuOffTimeMsFieldDescriptor()
			: base("MinOnuOffTimeMs", "Min Onu Off Time Ms", "If the current sleep is scheduled to expire in < this and the ONU is a candidate for sleep, don't sleep it because it would be pointless.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 50 matches the constructor's MinOnuOffTimeMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 50;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.MinOnuOffTimeMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.MinOnuOffTimeMs = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_SleepCheckTimerMsFieldDescriptor()
			: base("SleepCheckTimerMs", "Sleep Check Timer Ms", "How often the ONU runs the sleep state machine.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 50 matches the constructor's SleepCheckTimerMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 50;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.SleepCheckTimerMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.SleepCheckTimerMs = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_TimeForOnuToBeginToSleepmsFieldDescriptor()
			: base("TimeForOnuToBeginToSleepms", "Time For Onu To Begin To SleepMs", "How long it takes for the ONU to stop reporting. We use this as a criteria to figure out that an ONU did not actually go to sleep when we told it to.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 20 matches the constructor's TimeForOnuToBeginToSleepms.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 20;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.TimeForOnuToBeginToSleepms;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			parent.TimeForOnuToBeginToSleepms = value;
		}
	}

	
	
	internal class GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor : FieldDescriptor<uint, GetOltOpticalPowerSaveResponseBase>
	{
		public GetOltOpticalPowerSave_Response_GraceTimeAfterWakeupForOnuToReturnMsFieldDescriptor()
			: base("GraceTimeAfterWakeupForOnuToReturnMs", "Grace Time After Wakeup For Onu To Return Ms", "How long we are going to wait for the ONU to come back after its sleep before we decide to deregister it.")
		{
		}

		public override bool HasDefaultValue
		{
			get { return true; }
		}

		/// <summary>
		/// 20 matches the constructor's GraceTimeAfterWakeupForOnuToReturnMs.
		/// </summary>
		public override uint DefaultValue
		{
			get
			{
				uint result = 20;
				return result;
			}
		}

		public override uint GetValue(GetOltOpticalPowerSaveResponseBase parent)
		{
			return parent.GraceTimeAfterWakeupForOnuToReturnMs;
		}

		public override void SetValue(GetOltOpticalPowerSaveResponseBase parent, uint value)
		{
			// Assigns through the property, so an unchanged value raises no PropertyChanged and no
			// range is checked.
			parent.GraceTimeAfterWakeupForOnuToReturnMs = value;
		}
	}
	
}
