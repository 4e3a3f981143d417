/*
 * Describes OnuLinkQueueLabel to the message framework under the Misc category. It supplies names,
 * a description and two field accessors, LinkMac and QueueIndex. Each accessor casts its untyped
 * parent to OnuLinkQueueLabel and forwards the get or set to the matching property. A null parent
 * raises ArgumentNullException, and a parent of any other type raises ArgumentException. Writes go
 * through the label's own setters, so the label's rule that LinkMac cannot be null still applies
 * when values arrive through this descriptor.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuLinkQueueLabelDescriptor : StructureDescriptor<OnuLinkQueueLabel>
	{
		#region StructureDescriptor<OnuLinkQueueLabel> Members

		public override string ShortName
		{
			get { return "OnuLinkQueueLabel"; }
		}

		public override string LongName
		{
			get { return "ONU Link Queue Label"; }
		}

		public override string Description
		{
			get { return "Identifies an ONU queue on a logical link"; }
		}

		public override ICategory Category
		{
			get { return Categories.Misc; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			// The getter returns null, so no length field information is supplied for this
			// structure.
			get { return null; }
		}

		/// <summary>
		/// Lists the fields in the same order OnuLinkQueueLabel.Pack writes them: the MAC first,
		/// then the index. New instances are built on each call.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new LinkMacFieldDescriptor(),
				new QueueIndexFieldDescriptor()
			};
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Gives typed access to the label's LinkMac as a MacAddress.
		/// </summary>
		private sealed class LinkMacFieldDescriptor : FieldDescriptor<MacAddress>
		{
			#region FieldDescriptor<MacAddress> Members

			public override string ShortName
			{
				get { return "LinkMac"; }
			}

			public override string LongName
			{
				get { return "Link MAC"; }
			}

			public override string Description
			{
				get { return "Logical link MAC address"; }
			}

			/// <summary>
			/// Returns the label's LinkMac object itself. No clone is made here.
			/// </summary>
			public override MacAddress GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLinkQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLinkQueueLabel)parent).LinkMac;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// A null value passes the parent checks here and then makes the label's LinkMac setter
			/// throw ArgumentNullException.
			/// </summary>
			public override void SetValue(Object parent, MacAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLinkQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					((OnuLinkQueueLabel)parent).LinkMac = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// ushort is the same type as the UInt16 used by QueueIndex, so any value from 0 to 65535
		/// passes through unchanged.
		/// </summary>
		private sealed class QueueIndexFieldDescriptor : FieldDescriptor<ushort>
		{
			#region FieldDescriptor<ushort> Members

			public override string ShortName
			{
				get { return "QueueIndex"; }
			}

			public override string LongName
			{
				get { return "Queue Index"; }
			}

			public override string Description
			{
				get { return "Queue index relative to the port"; }
			}

			/// <summary>
			/// Checks the parent for null first, then checks its type, then returns QueueIndex.
			/// </summary>
			public override ushort GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLinkQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLinkQueueLabel)parent).QueueIndex;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores the value on the parent only after both checks pass.
			/// </summary>
			public override void SetValue(Object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLinkQueueLabel).IsAssignableFrom(parent.GetType()))
				{
					((OnuLinkQueueLabel)parent).QueueIndex = value;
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
