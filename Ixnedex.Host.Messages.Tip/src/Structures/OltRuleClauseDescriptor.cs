/*
 * Describes OltRuleClause to the message framework as five fields: FieldSelect, LeftMask,
 * RightMask, LookupValue and Op. Every inner descriptor follows one pattern: reject a null parent,
 * confirm the parent is an OltRuleClause, then read or write a single property. The clause's
 * setters do no checks, so values set through these descriptors go straight into the clause, and
 * Pack writes them as they are. The listed order matches the order Pack and Unpack use on the
 * stream.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OltRuleClauseDescriptor :
		StructureDescriptor<OltRuleClause>
	{
		public override string ShortName
		{
			get { return "OltRuleClause"; }
		}

		public override string LongName
		{
			get { return "OLT Rule Clause";}
		}

		public override string Description
		{
			get { return "OLT single rule clause";}
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		/// <summary>
		/// Null: the clause has no length field. GetByteLength always gives 12 bytes: 1 for
		/// FieldSelect, 1 for each mask, 8 for LookupValue and 1 for Op.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		/// <summary>
		/// A new array is built on each call, so a caller that changes the result cannot affect
		/// later calls.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[5]
			{
				new FieldSelectFieldDescriptor(),
				new LeftMaskFieldDescriptor(),
				new RightMaskFieldDescriptor(),
				new LookupValueFieldDescriptor(),
				new OpFieldDescriptor(),
			};
			return fields;
		}

		#region Inner Field Types

		private class FieldSelectFieldDescriptor :
			FieldDescriptor<OltFieldSelect>
		{
			public override string ShortName {get{return "FieldSelect";}}
			public override string LongName {get{return "Field Select";}}
			public override string Description {get{return "OLT field selector";}}
		
			/// <summary>
			/// Returns the enum as stored. Unpack casts a raw byte to OltFieldSelect, and that
			/// value is not checked against the defined members here. A null parent throws
			/// ArgumentNullException; other types throw ArgumentException.
			/// </summary>
			public override OltFieldSelect GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleClause)parent).FieldSelect;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the enum without a range check; the clause serializes it as a single byte.
			/// </summary>
			public override void SetValue(object parent, OltFieldSelect value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleClause)parent).FieldSelect = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		private class LeftMaskFieldDescriptor :
			FieldDescriptor<byte>
		{
			public override string ShortName {get{return "LeftMask";}}
			public override string LongName {get{return "Left Mask";}}
			public override string Description {get{return "Number of bits to mask off the left of the value";}}
		
			/// <summary>
			/// Returns the stored byte after the same null and type checks used by every accessor
			/// in this descriptor.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleClause)parent).LeftMask;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes any byte from 0 to 255 into LeftMask; no range check is made here.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleClause)parent).LeftMask = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		private class RightMaskFieldDescriptor :
			FieldDescriptor<byte>
		{
			public override string ShortName {get{return "RightMask";}}
			public override string LongName {get{return "Right Mask";}}
			public override string Description {get{return "Number of bits to mask off the right of the value";}}
		
			/// <summary>
			/// Same pattern as LeftMask: the null check, then the type check, then a direct read of
			/// RightMask.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleClause)parent).RightMask;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any byte from 0 to 255 is stored in RightMask without further checks.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleClause)parent).RightMask = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		private class LookupValueFieldDescriptor :
			FieldDescriptor<ulong>
		{
			public override string ShortName {get{return "LookupValue";}}
			public override string LongName {get{return "Lookup Value";}}
			public override string Description {get{return "OLT lookup value to match";}}
			/// <summary>
			/// Shows LookupValue in hexadecimal; the other clause fields do not override
			/// DisplayMode.
			/// </summary>
			public override FieldDisplayMode DisplayMode { get{return FieldDisplayMode.Hex;} }
		
			/// <summary>
			/// Returns the full 64-bit value after the null and type checks.
			/// </summary>
			public override ulong GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleClause)parent).LookupValue;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the full 64-bit value, which Pack writes as eight little-endian bytes through
			/// BinaryWriter.
			/// </summary>
			public override void SetValue(object parent, ulong value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleClause)parent).LookupValue = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		private class OpFieldDescriptor :
			FieldDescriptor<OltRuleOp>
		{
			public override string ShortName {get{return "Op";}}
			public override string LongName {get{return "Op";}}
			public override string Description {get{return "Operator to use";}}
		
			/// <summary>
			/// Returns the operator as stored. Unpack casts a raw byte to OltRuleOp, and that value
			/// is not checked against the defined members here.
			/// </summary>
			public override OltRuleOp GetValue(object parent)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					return ((OltRuleClause)parent).Op;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores any OltRuleOp value; a new clause starts at NeverMatch until this or Unpack
			/// changes it.
			/// </summary>
			public override void SetValue(object parent, OltRuleOp value)
			{
				if (parent == null)
				{
					throw new System.ArgumentNullException("parent");
				}

				if (parent != null && typeof(OltRuleClause).IsAssignableFrom(parent.GetType()))
				{
					((OltRuleClause)parent).Op = value;
					return;
				}

				throw new System.ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
