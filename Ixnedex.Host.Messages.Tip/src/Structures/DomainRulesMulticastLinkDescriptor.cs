/*
 * Exposes DomainRulesMulticastLink to the message framework as a Classification-category
 * structure. Its four field descriptors are listed in the same order that Pack writes the fields:
 * LinkOffset (2 bytes), FloodingPathsCount (1 byte), each FloodingPaths entry, then Reserved (1
 * byte). Each nested descriptor casts the untyped parent only after checking that it is non-null
 * and a DomainRulesMulticastLink. The count is read-only because the structure computes it, so
 * edits go through the list field.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;


internal sealed class DomainRulesMulticastLinkDescriptor
 : StructureDescriptor<DomainRulesMulticastLink>
{


	public override string ShortName {
		get {
			return "DomainRulesMulticastLink";
		}
	}


	public override string LongName {
		get {
			return "Domain Rules Multicast Link";
		}
	}


	public override string Description {
		get {
			return "A single multicast link to set rules on";
		}
	}


	public override ICategory Category {
		get {
			return Categories.Classification;
		}
	}


	/// <summary>
	/// Null here, and DomainRulesMulticastLink.Pack writes no byte-length prefix either. Its size
	/// comes from GetByteLength, which is 2 + 1 + the length of each path + 1, so a link with no
	/// paths is 4 bytes.
	/// </summary>
	public override ILengthFieldInfo LengthFieldInfo {
		get {
			return null;
		}
	}


	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
			new LinkOffsetFieldDescriptor(),
			new FloodingPathsCountFieldDescriptor(),
			new FloodingPathsFieldDescriptor(),
			new ReservedFieldDescriptor()
		};
	}



	private class LinkOffsetFieldDescriptor
	 : FieldDescriptor<UInt16>
	{


		public override string ShortName {
			get {
				return "LinkOffset";
			}
		}


		public override string LongName {
			get {
				return "Link Offset";
			}
		}


		public override string Description {
			get {
				return "Link offset within the domain's list of multicast links";
			}
		}


		/// <summary>
		/// Because DomainRulesMulticastLink is sealed, the type check passes only for instances of
		/// exactly that class.
		/// </summary>
		public override UInt16 GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastLink)parent).@LinkOffset;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		public override void SetValue(object parent, UInt16 value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainRulesMulticastLink)parent).@LinkOffset = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}



	private class FloodingPathsCountFieldDescriptor
	 : FieldDescriptor<Byte>
	{


		public override string ShortName {
			get {
				return "FloodingPathsCount";
			}
		}


		public override string LongName {
			get {
				return "Flooding Paths Count";
			}
		}


		public override string Description {
			get {
				return "Number of elements in Flooding Paths";
			}
		}


		/// <summary>
		/// False because FloodingPathsCount has no setter. It is FloodingPaths.Count cast unchecked
		/// to a byte, so a link holding 3 paths reports 3.
		/// </summary>
		public override bool CanSetValue {
			get {
				return false;
			}
		}


		public override Byte GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastLink)parent).@FloodingPathsCount;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}

	}



	private class FloodingPathsFieldDescriptor
	 : FieldDescriptor<BoundedList<DomainRulesMulticastPath>>
	{


		public override string ShortName {
			get {
				return "FloodingPaths";
			}
		}


		public override string LongName {
			get {
				return "Flooding Paths";
			}
		}


		public override string Description {
			get {
				return "Flooding paths and rules";
			}
		}


		/// <summary>
		/// The 4 matches the maximum of 4 that DomainRulesMulticastLink's constructor gives its
		/// FloodingPaths BoundedList.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<DomainRulesMulticastPath>(null, 4, new FloodingPathsFieldDescriptor(), null);
		}


		public override BoundedList<DomainRulesMulticastPath> GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastLink)parent).@FloodingPaths;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// Goes through the FloodingPaths property setter. That setter throws ArgumentNullException
		/// for null and ArgumentException unless the new list has the same MinimumEntries and
		/// MaximumEntries (-1 and 4) as the current one. A Clone of the existing list passes; a
		/// list built with other bounds does not.
		/// </summary>
		public override void SetValue(object parent, BoundedList<DomainRulesMulticastPath> value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainRulesMulticastLink)parent).@FloodingPaths = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}



	private class ReservedFieldDescriptor
	 : FieldDescriptor<Byte>
	{


		public override string ShortName {
			get {
				return "Reserved";
			}
		}


		public override string LongName {
			get {
				return "Reserved";
			}
		}


		public override string Description {
			get {
				return "Reserved -- set to 0";
			}
		}


		public override Byte GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastLink)parent).@Reserved;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// The setter accepts any byte. Reserved is compared in Equals and written as the final
		/// byte by Pack, so a non-zero value changes both.
		/// </summary>
		public override void SetValue(object parent, Byte value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainRulesMulticastLink)parent).@Reserved = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}
}
}
