/*
 * Describes the DomainMulticastLink structure to the message framework: its names, its Domain
 * category, and five field descriptors that read and write its members through an untyped parent
 * object. Each nested descriptor checks the parent before using it. A null parent throws
 * ArgumentNullException, and an object that is not assignable to DomainMulticastLink throws
 * ArgumentException. The structure has two ushort BoundedList fields, flooding path IDs and Ipmc
 * path IDs, and each is preceded by a byte count field that only supports GetValue and reports
 * CanSetValue as false.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {

using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;


internal sealed class DomainMulticastLinkDescriptor
 : StructureDescriptor<DomainMulticastLink>
{


	public override string ShortName {
		get {
			return "DomainMulticastLink";
		}
	}


	public override string LongName {
		get {
			return "Domain Multicast Link";
		}
	}


	public override string Description {
		get {
			return "Provisioning for a single multicast link in a domain";
		}
	}


	public override ICategory Category {
		get {
			return Categories.Domain;
		}
	}


	/// <summary>
	/// Null is returned, so this descriptor supplies no length field info for the structure.
	/// </summary>
	public override ILengthFieldInfo LengthFieldInfo {
		get {
			return null;
		}
	}


	/// <summary>
	/// The array order is the field order the framework is given: allocation option first, then
	/// each count directly before the list it counts. A new array and new descriptor instances are
	/// built on every call, so two calls never return the same objects.
	/// </summary>
	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
			new AllocOptionFieldDescriptor(),
			new FloodingPathIDsCountFieldDescriptor(),
			new FloodingPathIDsFieldDescriptor(),
			new IpmcPathIDsCountFieldDescriptor(),
			new IpmcPathIDsFieldDescriptor()
		};
	}



	private class AllocOptionFieldDescriptor
	 : FieldDescriptor<DomainLinkAllocOption>
	{


		public override string ShortName {
			get {
				return "AllocOption";
			}
		}


		public override string LongName {
			get {
				return "Alloc Option";
			}
		}


		public override string Description {
			get {
				return "Link allocation option";
			}
		}


		/// <summary>
		/// Accepts any object whose runtime type is DomainMulticastLink or derives from it. A wrong
		/// structure fails with an exception instead of yielding a default enum value.
		/// </summary>
		public override DomainLinkAllocOption GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainMulticastLink)parent).@AllocOption;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// Uses the same parent checks as GetValue. On success the value is stored straight onto
		/// AllocOption, and no range check on the enum value happens here.
		/// </summary>
		public override void SetValue(object parent, DomainLinkAllocOption value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainMulticastLink)parent).@AllocOption = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}



	private class FloodingPathIDsCountFieldDescriptor
	 : FieldDescriptor<byte>
	{


		public override string ShortName {
			get {
				return "FloodingPathIDsCount";
			}
		}


		public override string LongName {
			get {
				return "Flooding Path I Ds Count";
			}
		}


		public override string Description {
			get {
				return "Number of elements in Flooding Path I Ds";
			}
		}


		/// <summary>
		/// False, and this class has no SetValue override, so the framework can only report the
		/// flooding path ID count through this descriptor.
		/// </summary>
		public override bool CanSetValue {
			get {
				return false;
			}
		}


		public override byte GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainMulticastLink)parent).@FloodingPathIDsCount;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}

	}



	private class FloodingPathIDsFieldDescriptor
	 : FieldDescriptor<BoundedList<ushort>>
	{


		public override string ShortName {
			get {
				return "FloodingPathIDs";
			}
		}


		public override string LongName {
			get {
				return "Flooding Path I Ds";
			}
		}


		public override string Description {
			get {
				return "Flooding paths and rules";
			}
		}


		/// <summary>
		/// Builds list metadata for ushort elements with 4 as its second argument and a fresh
		/// FloodingPathIDsFieldDescriptor as the element descriptor. A new object is returned on
		/// each call.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<ushort>(null, 4, new FloodingPathIDsFieldDescriptor(), null);
		}


		public override BoundedList<ushort> GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainMulticastLink)parent).@FloodingPathIDs;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// Replaces the parent's FloodingPathIDs reference after the null and type checks. Any
		/// further validation of the list is left to the parent's own property.
		/// </summary>
		public override void SetValue(object parent, BoundedList<ushort> value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainMulticastLink)parent).@FloodingPathIDs = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}



	private class IpmcPathIDsCountFieldDescriptor
	 : FieldDescriptor<byte>
	{


		public override string ShortName {
			get {
				return "IpmcPathIDsCount";
			}
		}


		public override string LongName {
			get {
				return "Ipmc Path I Ds Count";
			}
		}


		public override string Description {
			get {
				return "Number of elements in Ipmc Path I Ds";
			}
		}


		/// <summary>
		/// Read-only like the flooding count: there is no SetValue override, so the Ipmc path ID
		/// count is only reported.
		/// </summary>
		public override bool CanSetValue {
			get {
				return false;
			}
		}


		public override byte GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainMulticastLink)parent).@IpmcPathIDsCount;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}

	}



	private class IpmcPathIDsFieldDescriptor
	 : FieldDescriptor<BoundedList<ushort>>
	{


		public override string ShortName {
			get {
				return "IpmcPathIDs";
			}
		}


		public override string LongName {
			get {
				return "Ipmc Path I Ds";
			}
		}


		public override string Description {
			get {
				return "IPMC paths and rules";
			}
		}


		/// <summary>
		/// Mirrors the flooding list metadata, with ushort elements, 4 as the second argument and a
		/// fresh IpmcPathIDsFieldDescriptor for the elements.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<ushort>(null, 4, new IpmcPathIDsFieldDescriptor(), null);
		}


		public override BoundedList<ushort> GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				return ((DomainMulticastLink)parent).@IpmcPathIDs;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// Assigns the whole list reference to IpmcPathIDs. The caller's list object becomes the
		/// parent's list rather than its entries being copied in here.
		/// </summary>
		public override void SetValue(object parent, BoundedList<ushort> value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainMulticastLink).IsAssignableFrom(parent.GetType())) {
				((DomainMulticastLink)parent).@IpmcPathIDs = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}
}
}
