/*
 * Describes the three fields of a classification clause to the message framework, in the order
 * Field, Val, Op. Each field has an accessor object that reads or writes the matching property on
 * a TelbezoOnuClassifClause passed in as object. Each accessor rejects null with
 * ArgumentNullException and any other type with ArgumentException before touching it. Val is
 * declared as a six-byte list, while Field and Op hold enum values whose own descriptors list the
 * allowed byte codes. No length field is declared for the structure.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A single clause in a TELBEZO ONU classification rule
	/// </summary>
	internal sealed class TelbezoOnuClassifClauseDescriptor : StructureDescriptor<TelbezoOnuClassifClause>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuClassifClause"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Classif Clause"; }
		}


		public override string Description
		{
			get { return"A single clause in a TELBEZO ONU classification rule"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// As an iterator, nothing is built until the caller enumerates, and each enumeration
		/// creates new descriptor instances rather than handing back shared ones.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new FieldFieldDescriptor();
			yield return new ValFieldDescriptor();
			yield return new OpFieldDescriptor();
		}

		#endregion

		#region FieldDescriptors

		/// <summary>
		/// Field descriptor for the Field field
		/// </summary>
		private class FieldFieldDescriptor : FieldDescriptor<TelbezoOnuClassifField>
		{
			public override string ShortName
			{
				get { return "Field"; }
			}

			public override string LongName
			{
				get { return "Field"; }
			}

			public override string Description
			{
				get { return "The field to match against"; }
			}

			public override TelbezoOnuClassifField GetValue(object parent)
			{
				// Null is tested first because the is test alone would send null down the
				// wrong-type path and report ArgumentException instead of ArgumentNullException.
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					return ((TelbezoOnuClassifClause)parent).Field;
				}

				// Any parent that is not a TelbezoOnuClassifClause ends here. The descriptor only ever
				// reads clause objects.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The selector is assigned exactly as given; no check here compares it against the
			/// entries listed by TelbezoOnuClassifFieldDescriptor.
			/// </summary>
			public override void SetValue(object parent, TelbezoOnuClassifField value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					((TelbezoOnuClassifClause)parent).Field = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the Val field
		/// </summary>
		private class ValFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName
			{
				get { return "Val"; }
			}

			public override string LongName
			{
				get { return "Val"; }
			}

			public override string Description
			{
				get { return "The value to match"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// Both bounds passed are 6, so Val is described as a list of exactly six bytes.
				return new ListFieldInfo<byte>(6, 6, null, null);
			}

			public override BoundedList<byte> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					return ((TelbezoOnuClassifClause)parent).Val;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The caller's list is passed straight to the clause's Val property; this method does
			/// not compare its length with the six-byte bounds from GetListInfo.
			/// </summary>
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					((TelbezoOnuClassifClause)parent).Val = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the Op field
		/// </summary>
		private class OpFieldDescriptor : FieldDescriptor<TelbezoOnuClassifOperator>
		{
			public override string ShortName
			{
				get { return "Op"; }
			}

			public override string LongName
			{
				get { return "Op"; }
			}

			public override string Description
			{
				get { return "The operation to perform if matched"; }
			}

			/// <summary>
			/// Op is the matching operator from TelbezoOnuClassifOperator, read straight from the
			/// clause.
			/// </summary>
			public override TelbezoOnuClassifOperator GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					return ((TelbezoOnuClassifClause)parent).Op;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// This uses the same null-then-type guard as the other setters, and the operator value
			/// is written through unchanged.
			/// </summary>
			public override void SetValue(object parent, TelbezoOnuClassifOperator value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifClause)
				{
					((TelbezoOnuClassifClause)parent).Op = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
