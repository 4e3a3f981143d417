/*
 * Exposes a classification rule to the message framework as five fields: three single-byte
 * settings, the clause count and the clause list. GetFields yields them in the order that
 * TelbezoOnuClassifRule.Pack writes them, so a field-by-field view lines up with the byte stream.
 * Every accessor takes the rule as object, throws ArgumentNullException for null and
 * ArgumentException for any other type, then goes through the rule's public property. ClausesCount
 * is read-only because it is computed from the list, and writes to Clauses pass through the rule's
 * setter, which checks the new list's bounds.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A single TELBEZO ONU classification rule
	/// </summary>
	internal sealed class TelbezoOnuClassifRuleDescriptor : StructureDescriptor<TelbezoOnuClassifRule>
	{
		#region Properties

		public override string ShortName
		{
			get { return "TelbezoOnuClassifRule"; }
		}

		public override string LongName
		{
			get { return "Telbezo ONU Classif Rule"; }
		}


		public override string Description
		{
			get { return"A single TELBEZO ONU classification rule"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		
		/// <summary>
		/// No length field is declared; the rule's size comes from its contents, 4 bytes plus each
		/// clause's GetByteLength. For example, two clauses of n bytes each give 4 + 2n.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Precedence, DestQueue and Set8021dPri are one byte each, followed by ClausesCount and
		/// then the clauses, matching Pack and Unpack. Reordering or inserting entries here would
		/// make the described layout disagree with the bytes actually written.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new PrecedenceFieldDescriptor();
			yield return new DestQueueFieldDescriptor();
			yield return new Set8021dPriFieldDescriptor();
			yield return new ClausesCountFieldDescriptor();
			yield return new ClausesFieldDescriptor();
		}

		#endregion

		#region FieldDescriptors

		/// <summary>
		/// Field descriptor for the Precedence field
		/// </summary>
		private class PrecedenceFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "Precedence"; }
			}

			public override string LongName
			{
				get { return "Precedence"; }
			}

			public override string Description
			{
				get { return "Rule precedence"; }
			}

			public override byte GetValue(object parent)
			{
				// Null is tested before the type so that it gets ArgumentNullException; the is
				// test alone would treat null as a wrong type.
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					return ((TelbezoOnuClassifRule)parent).Precedence;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					((TelbezoOnuClassifRule)parent).Precedence = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the DestQueue field
		/// </summary>
		private class DestQueueFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "DestQueue"; }
			}

			public override string LongName
			{
				get { return "Dest Queue"; }
			}

			public override string Description
			{
				get { return "Destination queue"; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					return ((TelbezoOnuClassifRule)parent).DestQueue;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					((TelbezoOnuClassifRule)parent).DestQueue = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the Set8021dPri field
		/// </summary>
		private class Set8021dPriFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "Set8021dPri"; }
			}

			public override string LongName
			{
				get { return "Set8021d Pri"; }
			}

			public override string Description
			{
				get { return "Should always be set to 0xFF"; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					return ((TelbezoOnuClassifRule)parent).Set8021dPri;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any byte is stored; the 0xFF expectation in the description is not enforced here or
			/// by the property.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					((TelbezoOnuClassifRule)parent).Set8021dPri = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the ClausesCount field
		/// </summary>
		private class ClausesCountFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName
			{
				get { return "ClausesCount"; }
			}

			public override string LongName
			{
				get { return "Clauses Count"; }
			}

			public override string Description
			{
				get { return "Number of elements in Clauses"; }
			}

			/// <summary>
			/// This is false because ClausesCount has no setter: it is Clauses.Count cast to byte.
			/// The count changes by adding or removing clauses.
			/// </summary>
			public override bool CanSetValue
			{
				get { return false; }
			}

			public override byte GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					return ((TelbezoOnuClassifRule)parent).ClausesCount;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Field descriptor for the Clauses field
		/// </summary>
		private class ClausesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuClassifClause>>
		{
			public override string ShortName
			{
				get { return "Clauses"; }
			}

			public override string LongName
			{
				get { return "Clauses"; }
			}

			public override string Description
			{
				get { return "Rule clauses"; }
			}

			public override IListFieldInfo GetListInfo()
			{
				// No minimum and a maximum of 8, the same bounds the TelbezoOnuClassifRule constructor
				// gives its list.
				return new ListFieldInfo<TelbezoOnuClassifClause>(null, 8, new ClausesFieldDescriptor(), null);
			}

			public override BoundedList<TelbezoOnuClassifClause> GetValue(object parent)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					return ((TelbezoOnuClassifRule)parent).Clauses;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// This goes through the Clauses property, which throws ArgumentNullException on null
			/// and ArgumentException when the new list's MinimumEntries or MaximumEntries differ
			/// from the current list's. Every rule's constructor sets the same bounds and the
			/// setter keeps them, so a list taken from another rule's Clauses passes the check.
			/// Both rules then hold the same list object.
			/// </summary>
			public override void SetValue(object parent, BoundedList<TelbezoOnuClassifClause> value)
			{
				if (parent == null) { throw new ArgumentNullException("parent");}
				if (parent is TelbezoOnuClassifRule)
				{
					((TelbezoOnuClassifRule)parent).Clauses = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
