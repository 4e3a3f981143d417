/*
 * Describes OnuMinMaxPri to the message framework under the PortManagement category. It publishes
 * names, a description and two byte accessors, MinPri and MaxPri. GetFields lists the accessors in
 * the same order OnuMinMaxPri.Pack writes the bytes. Each accessor casts its untyped parent and
 * forwards to one property. A null parent throws ArgumentNullException, and a parent that is not
 * an OnuMinMaxPri throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuMinMaxPriDescriptor : StructureDescriptor<OnuMinMaxPri>
	{
		#region StructureDescriptor<OnuMinMaxPri> Members

		public override string ShortName
		{
			get { return "OnuMinMaxPri"; }
		}

		public override string LongName
		{
			get { return "ONU Min Max Pri"; }
		}

		public override string Description
		{
			get { return "Minimum and maxmimum priority levels"; }
		}

		public override ICategory Category
		{
			get { return Categories.PortManagement; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			// The getter returns null, so no length field information is supplied for this
			// structure.
			get { return null; }
		}

		/// <summary>
		/// Builds new accessors on each call, MinPri first to match the packed byte order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new MinPriFieldDescriptor(),
				new MaxPriFieldDescriptor()
			};
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Gives typed access to MinPri, the first packed byte.
		/// </summary>
		private sealed class MinPriFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor<byte> Members

			public override string ShortName
			{
				get { return "MinPri"; }
			}

			public override string LongName
			{
				get { return "Min Pri"; }
			}

			public override string Description
			{
				get { return "Minimum priority"; }
			}

			/// <summary>
			/// Checks for a null parent before checking its type, so the two failures give
			/// different exception types.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuMinMaxPri).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuMinMaxPri)parent).MinPri;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores any byte from 0 to 255 once both checks pass.
			/// </summary>
			public override void SetValue(Object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuMinMaxPri).IsAssignableFrom(parent.GetType()))
				{
					((OnuMinMaxPri)parent).MinPri = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// Gives typed access to MaxPri, the second packed byte.
		/// </summary>
		private sealed class MaxPriFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor<byte> Members

			public override string ShortName
			{
				get { return "MaxPri"; }
			}

			public override string LongName
			{
				get { return "Max Pri"; }
			}

			public override string Description
			{
				get { return "Maximum priority"; }
			}

			/// <summary>
			/// Returns MaxPri after the same null and type checks as MinPri.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuMinMaxPri).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuMinMaxPri)parent).MaxPri;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Writes MaxPri under the same checks. A rejected parent is left unchanged.
			/// </summary>
			public override void SetValue(Object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuMinMaxPri).IsAssignableFrom(parent.GetType()))
				{
					((OnuMinMaxPri)parent).MaxPri = value;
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
