/*
 * Describes OltRuleActionSetTos to the message framework: its names, its category and its one
 * field, the TOS byte. The framework reaches the value only through TosFieldDescriptor, which
 * reads and writes the action's Tos property. Edits made through it therefore change the same byte
 * that Pack writes after the base action header.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OltRuleActionSetTosDescriptor :
		StructureDescriptor<OltRuleActionSetTos>
	{
		public override string ShortName
		{
			get { return "OltRuleActionSetTos"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Action Set Tos";}
		}

		public override string Description
		{
			get { return "OLT rule action for 'SetTos'";}
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		/// <summary>
		/// Null here: no length field is described, because the payload is the single byte counted
		/// by GetSpecificByteLength.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[1]
			{
				new TosFieldDescriptor(),
			};
			return fields;
		}

		#region Inner Field Types

		private class TosFieldDescriptor :
			FieldDescriptor<byte>
		{
			public override string ShortName {get{return "Tos";}}
			public override string LongName {get{return "Tos";}}
			public override string Description {get{return "TOS";}}
		
			/// <summary>
			/// A null parent throws ArgumentNullException. Any object that is not an
			/// OltRuleActionSetTos throws ArgumentException, and since that class is sealed, only
			/// that exact type passes.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetTos).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleActionSetTos)parent).Tos;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any byte from 0 to 255 is stored as given, after the same null and type checks as
			/// GetValue.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleActionSetTos).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleActionSetTos)parent).Tos = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
