/*
 * Describes the OnuIngressRateLevel structure to the message framework: its display names, its
 * description, the SwitchProvisioning category, and an accessor for each of its two fields.
 * GetFields returns the TrafficTypes accessor first and the MaxRate accessor second. Each accessor
 * reads or writes one property on an OnuIngressRateLevel instance that it receives as an untyped
 * parent. Both accessors guard the parent the same way. A null parent throws
 * ArgumentNullException, and any object that is not an OnuIngressRateLevel throws
 * ArgumentException, so a mismatched pairing fails on the first access instead of yielding a
 * default value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuIngressRateLevelDescriptor : StructureDescriptor<OnuIngressRateLevel>
	{
		#region StructureDescriptor<OnuIngressRateLevel> Members

		public override string ShortName
		{
			get { return "OnuIngressRateLevel"; }
		}

		public override string LongName
		{
			get { return "ONU Ingress Rate Level"; }
		}

		public override string Description
		{
			get { return "Single ingress rate level"; }
		}

		public override ICategory Category
		{
			get { return Categories.SwitchProvisioning; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			// The getter returns null, so no length field information is supplied for this
			// structure.
			get { return null; }
		}

		/// <summary>
		/// Builds a new array and new accessor instances on every call, so separate callers never
		/// share accessor objects.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new TrafficTypesFieldDescriptor(),
				new MaxRateFieldDescriptor()
			};
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Gets and sets the TrafficTypes value of an OnuIngressRateLevel as an OnuTrafficType.
		/// </summary>
		private sealed class TrafficTypesFieldDescriptor : FieldDescriptor<OnuTrafficType>
		{
			#region FieldDescriptor<OnuTrafficType> Members

			public override string ShortName
			{
				get { return "TrafficTypes"; }
			}

			public override string LongName
			{
				get { return "Traffic Types"; }
			}

			public override string Description
			{
				get { return "Types of traffic to control"; }
			}

			/// <summary>
			/// IsAssignableFrom accepts the structure type or any type derived from it. Anything
			/// else falls through to the ArgumentException branch.
			/// </summary>
			public override OnuTrafficType GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuIngressRateLevel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuIngressRateLevel)parent).TrafficTypes;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// The same checks as GetValue run before the value is stored, so a wrong parent is
			/// rejected and never partly updated.
			/// </summary>
			public override void SetValue(Object parent, OnuTrafficType value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuIngressRateLevel).IsAssignableFrom(parent.GetType()))
				{
					((OnuIngressRateLevel)parent).TrafficTypes = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// MaxRate is an unsigned 32-bit value. The get and set pass 0 through 4294967295
		/// unchanged, with no range check in this class.
		/// </summary>
		private sealed class MaxRateFieldDescriptor : FieldDescriptor<UInt32>
		{
			#region FieldDescriptor<uint> Members

			public override string ShortName
			{
				get { return "MaxRate"; }
			}

			public override string LongName
			{
				get { return "Max Rate"; }
			}

			public override string Description
			{
				get { return "Maximum data rate"; }
			}

			public override UInt32 GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuIngressRateLevel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuIngressRateLevel)parent).MaxRate;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores the value directly on the parent after the same null and type checks used by
			/// GetValue.
			/// </summary>
			public override void SetValue(Object parent, UInt32 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuIngressRateLevel).IsAssignableFrom(parent.GetType()))
				{
					((OnuIngressRateLevel)parent).MaxRate = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		#endregion
	}
}
