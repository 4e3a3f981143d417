/*
 * Describes DomainRulesMulticastPath to the message framework in the Classification category. Its
 * three field descriptors follow the Pack order: PathOffset (UInt16), RulesCount (byte), then the
 * Rules list of OltRuleEntry. Each descriptor validates the untyped parent in the same way: null
 * gives ArgumentNullException, and any object that is not a DomainRulesMulticastPath gives
 * ArgumentException. Only PathOffset and Rules can be written. RulesCount is derived from the
 * list.
 */
namespace Ixnedex.Host.Messages.Tip.Structures {

using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;


internal sealed class DomainRulesMulticastPathDescriptor
 : StructureDescriptor<DomainRulesMulticastPath>
{


	public override string ShortName {
		get {
			return "DomainRulesMulticastPath";
		}
	}


	public override string LongName {
		get {
			return "Domain Rules Multicast Path";
		}
	}


	public override string Description {
		get {
			return "A single multicast path to set rules on";
		}
	}


	public override ICategory Category {
		get {
			return Categories.Classification;
		}
	}


	/// <summary>
	/// Null, because the structure carries a rule count rather than a byte length. GetByteLength
	/// returns 3 plus the summed lengths of the rules, so an empty path is 3 bytes.
	/// </summary>
	public override ILengthFieldInfo LengthFieldInfo {
		get {
			return null;
		}
	}


	public override IEnumerable<IFieldDescriptor> GetFields() {
		return new IFieldDescriptor[] {
			new PathOffsetFieldDescriptor(),
			new RulesCountFieldDescriptor(),
			new RulesFieldDescriptor()
		};
	}



	private class PathOffsetFieldDescriptor
	 : FieldDescriptor<UInt16>
	{


		public override string ShortName {
			get {
				return "PathOffset";
			}
		}


		public override string LongName {
			get {
				return "Path Offset";
			}
		}


		public override string Description {
			get {
				return "Path offset within the link's list of multicast paths";
			}
		}


		public override UInt16 GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastPath).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastPath)parent).@PathOffset;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// PathOffset is the first value Pack writes, as two bytes ahead of the rule count.
		/// </summary>
		public override void SetValue(object parent, UInt16 value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastPath).IsAssignableFrom(parent.GetType())) {
				((DomainRulesMulticastPath)parent).@PathOffset = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}



	private class RulesCountFieldDescriptor
	 : FieldDescriptor<Byte>
	{


		public override string ShortName {
			get {
				return "RulesCount";
			}
		}


		public override string LongName {
			get {
				return "Rules Count";
			}
		}


		public override string Description {
			get {
				return "Number of elements in Rules";
			}
		}


		/// <summary>
		/// Read-only because RulesCount has only a getter, the unchecked byte of Rules.Count.
		/// Adding or removing entries in Rules is what changes it; for example, 8 rules report 8.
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
			if (parent != null && typeof(DomainRulesMulticastPath).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastPath)parent).@RulesCount;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}

	}



	private class RulesFieldDescriptor
	 : FieldDescriptor<BoundedList<OltRuleEntry>>
	{


		public override string ShortName {
			get {
				return "Rules";
			}
		}


		public override string LongName {
			get {
				return "Rules";
			}
		}


		public override string Description {
			get {
				return "Downstream classification rules";
			}
		}


		/// <summary>
		/// The 8 matches the maximum of 8 used for the Rules BoundedList in
		/// DomainRulesMulticastPath's constructor, which is twice the limit of 4 on flooding paths
		/// per link.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<OltRuleEntry>(null, 8, new RulesFieldDescriptor(), null);
		}


		public override BoundedList<OltRuleEntry> GetValue(object parent) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastPath).IsAssignableFrom(parent.GetType())) {
				return ((DomainRulesMulticastPath)parent).@Rules;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}


		/// <summary>
		/// Delegates to the Rules property setter, which rejects null and any list whose
		/// MinimumEntries and MaximumEntries differ from the current -1 and 8.
		/// </summary>
		public override void SetValue(object parent, BoundedList<OltRuleEntry> value) {
			if (parent == null) {
				throw new System.ArgumentNullException("parent");
			}
			if (parent != null && typeof(DomainRulesMulticastPath).IsAssignableFrom(parent.GetType())) {
				((DomainRulesMulticastPath)parent).@Rules = value;
				return;
			}
			throw new System.ArgumentException("parent was not of correct type for this field");
		}
	}
}
}
