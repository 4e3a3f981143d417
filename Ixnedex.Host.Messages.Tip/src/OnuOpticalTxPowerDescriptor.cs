/*
 * Describes message 0x1AC to the message framework. Its request targets one ONU with a power-off
 * flag and a duration byte, and its response carries only the ONU. The descriptor supplies display
 * names, the OnuLowLevel category and per-field accessors that read and write values on the
 * request and response by runtime type. Onu is the only ID field and the only field present on
 * both sides; PowerOff and Duration exist only on the request. It registers no converters, so this
 * message cannot be turned into another message type.
 */
using System;
using System.Collections.Generic;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class OnuOpticalTxPowerDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(OnuOpticalTxPowerRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(OnuOpticalTxPowerResponse); }
		}

		/// <summary>
		/// 0x1AC is 428 in decimal.
		/// </summary>
		public override UInt16 MessageID
		{
			[DebuggerStepThrough()]
			get { return (UInt16)0x1AC; }
		}

		public override string ShortName
		{
			[DebuggerStepThrough()]
			get { return "OnuOpticalTxPower"; }
		}

		public override string LongName
		{
			[DebuggerStepThrough()]
			get { return "ONU Optical Tx Power"; }
		}

		public override string Description
		{
			[DebuggerStepThrough()]
			get { return "ONU optical transmit power management"; }
		}

		public override ICategory Category
		{
			[DebuggerStepThrough()]
			get { return Ixnedex.Host.Messages.Tip.Categories.OnuLowLevel; }
		}

		/// <summary>
		/// Both converter lists are empty arrays rather than null, so callers can enumerate them
		/// without a null check.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			[DebuggerStepThrough()]
			get { return new IMessageConverter[]{}; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			[DebuggerStepThrough()]
			get { return new IMessageConverter[]{}; }
		}

		/// <summary>
		/// Every field appears here and in GetRequestFields, because the request holds all three
		/// fields while the response holds only Onu. Each call builds new descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor(), new PowerOffRequestFieldDescriptor(), new DurationRequestFieldDescriptor()};
		}
 
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor()};
		}
 
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor(), new PowerOffRequestFieldDescriptor(), new DurationRequestFieldDescriptor()};
		}
 
		/// <summary>
		/// Only Onu is read from a response, since PowerOff and Duration have no counterpart there.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{new OnuIDFieldDescriptor()};
		}
 
		private sealed class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "Onu"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "ONU"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "ONU"; }
			}
 
			[DebuggerStepThrough()]
			public override MacAddress GetValue(object parent)
			{
				// A null parent throws ArgumentNullException. Otherwise the request type is tested
				// before the response type, and a parent of any other type throws
				// ArgumentException.
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuOpticalTxPowerRequest)parent).Onu;
				}
				if ((parent != null) && typeof(OnuOpticalTxPowerResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuOpticalTxPowerResponse)parent).Onu;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
 
			[DebuggerStepThrough()]
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					((OnuOpticalTxPowerRequest)parent).Onu = (MacAddress)value;
				}
				else if ((parent != null) && typeof(OnuOpticalTxPowerResponse).IsAssignableFrom(parent.GetType()))
				{
					((OnuOpticalTxPowerResponse)parent).Onu = (MacAddress)value;
				}
				else throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
 
		/// <summary>
		/// Accessor for the power-off flag, which only the request carries. GetValue and SetValue
		/// both reject a response, or any other type, with ArgumentException.
		/// </summary>
		private sealed class PowerOffRequestFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "PowerOff"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "Power Off"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "Whether or not the transmit power is shut off"; }
			}
 
			[DebuggerStepThrough()]
			public override bool GetValue(object parent)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuOpticalTxPowerRequest)parent).PowerOff;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
 
			[DebuggerStepThrough()]
			public override void SetValue(object parent, bool value)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					((OnuOpticalTxPowerRequest)parent).PowerOff = (bool)value;
				}
				else throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
 
		/// <summary>
		/// Duration is a single byte, so its values run from 0 to 255 and SetValue applies no range
		/// check. Only the request holds it, so a response parent ends in ArgumentException.
		/// </summary>
		private sealed class DurationRequestFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				[DebuggerStepThrough()]
				get { return "Duration"; }
			}
 
			public override string LongName
			{
				[DebuggerStepThrough()]
				get { return "Duration"; }
			}
 
			public override string Description
			{
				[DebuggerStepThrough()]
				get { return "How long to shut the power off, in seconds -- a value of 0xFF implies permanently"; }
			}
 
			[DebuggerStepThrough()]
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuOpticalTxPowerRequest)parent).Duration;
				}
				throw new System.ArgumentException("parent was not of correct type for this field");
			}
 
			[DebuggerStepThrough()]
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new System.ArgumentNullException("parent");
				if ((parent != null) && typeof(OnuOpticalTxPowerRequest).IsAssignableFrom(parent.GetType()))
				{
					((OnuOpticalTxPowerRequest)parent).Duration = (byte)value;
				}
				else throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
