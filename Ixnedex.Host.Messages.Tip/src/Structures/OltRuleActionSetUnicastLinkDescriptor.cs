/*
 * Describes OltRuleActionSetUnicastLink to the message framework with two ushort fields,
 * DestinationID and LinkOffset. Each inner descriptor checks that the parent object is that action
 * type and then reads or writes one property. That lets generic viewers and editors change the
 * action without knowing its class. The field list follows the order in which Pack writes the
 * values, two bytes each after the base action header.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OltRuleActionSetUnicastLinkDescriptor :
		StructureDescriptor<OltRuleActionSetUnicastLink>
	{
		public override string ShortName
		{
			get { return "OltRuleActionSetUnicastLink"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Action Set Unicast Link";}
		}

		public override string Description
		{
			get { return "OLT rule action for 'SetUnicastLink'";}
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			// No length field is described; the payload is a fixed four bytes, 2 + 2, as
			// GetSpecificByteLength counts them.
			get { return null; }
		}

		/// <summary>
		/// Returns a fresh two-element array on every call, with DestinationID first and LinkOffset
		/// second.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[2]
			{
				new DestinationIDFieldDescriptor(),
				new LinkOffsetFieldDescriptor(),
			};
			return fields;
		}

		#region Inner Field Types

		private class DestinationIDFieldDescriptor :
			FieldDescriptor<ushort>
		{
			public override string ShortName {get{return "DestinationID";}}
			public override string LongName {get{return "Destination I D";}}
			public override string Description {get{return "Destination ID on which to set the link";}}
		
			/// <summary>
			/// Throws ArgumentNullException for a null parent and ArgumentException for any other
			/// type; otherwise it returns the property unchanged.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetUnicastLink).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleActionSetUnicastLink)parent).DestinationID;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Uses the same checks as GetValue. The whole range from 0 to 65535 is accepted, and
			/// nothing further validates the value before it is stored.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetUnicastLink).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleActionSetUnicastLink)parent).DestinationID = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		private class LinkOffsetFieldDescriptor :
			FieldDescriptor<ushort>
		{
			public override string ShortName {get{return "LinkOffset";}}
			public override string LongName {get{return "Link Offset";}}
			public override string Description {get{return "Offset to the link within the destination";}}
		
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetUnicastLink).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleActionSetUnicastLink)parent).LinkOffset;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Mirrors the DestinationID setter: null or wrong-typed parents throw, and any ushort
			/// is stored in LinkOffset as given.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetUnicastLink).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleActionSetUnicastLink)parent).LinkOffset = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
