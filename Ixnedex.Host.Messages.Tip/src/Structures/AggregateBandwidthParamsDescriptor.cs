/*
 * Describes the AggregateBandwidthParams structure to the message framework: its names, the
 * SlaControl category, no length field and four field descriptors. The descriptors come in the
 * order Pack writes the fields: AggBw, MaxBurst, ServiceClassesCount, ServiceClasses. Each nested
 * descriptor reads or writes one property of an AggregateBandwidthParams passed as an untyped
 * parent, throwing ArgumentNullException for null and ArgumentException for any other type. The
 * count field is read-only because its value is derived from the list, and replacing the list goes
 * through the structure's setter and its bounds check.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures {
	internal sealed class AggregateBandwidthParamsDescriptor: StructureDescriptor<AggregateBandwidthParams> {

		#region Descriptor Members

		public override string ShortName {
			get {
				return "AggregateBandwidthParams";
			}
		}

		public override string LongName {
			get {
				return "Aggregate Bandwidth Params";
			}
		}

		public override string Description {
			get {
				return "Parameters common to the aggregate bandwidth messages";
			}
		}

		public override ICategory Category {
			get {
				return Categories.SlaControl;
			}
		}

		/// <summary>
		/// No length field info is given; the only size written to the wire is the
		/// ServiceClassesCount byte that Pack writes before the list.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo {
			get {
				return null;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The order matches the packed layout: 4 bytes for AggBw, 2 for MaxBurst, 1 for the count,
		/// then 6 per service class. With two classes that is 4 + 2 + 1 + 12 = 19 bytes.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] { new AggBwFieldDescriptor(), new MaxBurstFieldDescriptor(), new ServiceClassesCountFieldDescriptor(), new ServiceClassesFieldDescriptor() };
		}

		#endregion

		#region Property Descriptors

		private class AggBwFieldDescriptor: FieldDescriptor<uint> {

			#region Field Descriptor Members

			public override string ShortName {
				get {
					return "AggBw";
				}
			}

			public override string LongName {
				get {
					return "Agg Bw";
				}
			}

			public override string Description {
				get {
				return "Aggregate (overall) bandwidth limit (Kbps)";
				}
			}

			#endregion

			#region Methods

			public override uint GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				// AggregateBandwidthParams is sealed, so this check accepts only that exact type.
				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					return ((AggregateBandwidthParams)parent).AggBw;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The AggBw setter has no check, so every uint value is stored as given.
			/// </summary>
			public override void SetValue(object parent, uint value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					((AggregateBandwidthParams)parent).AggBw = value;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			#endregion
		}

		private class MaxBurstFieldDescriptor: FieldDescriptor<ushort> {

			#region Field Descriptor Members

			public override string ShortName {
				get {
					return "MaxBurst";
				}
			}

			public override string LongName {
				get {
					return "Max Burst";
				}
			}

			public override string Description {
				get {
				return "Maximum total burst size (KBytes)";
				}
			}

			#endregion

			#region Methods

			public override ushort GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					return ((AggregateBandwidthParams)parent).MaxBurst;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any ushort from 0 to 65535 is accepted for MaxBurst without a check.
			/// </summary>
			public override void SetValue(object parent, ushort value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					((AggregateBandwidthParams)parent).MaxBurst = value;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			#endregion
		}

		private class ServiceClassesCountFieldDescriptor: FieldDescriptor<byte> {

			#region Field Descriptor Members

			public override string ShortName {
				get {
					return "ServiceClassesCount";
				}
			}

			public override string LongName {
				get {
					return "Service Classes Count";
				}
			}

			public override string Description {
				get {
				return "Number of elements in Service Classes";
				}
			}

			/// <summary>
			/// The count is the list's Count cast to a byte, so it can't be set on its own and no
			/// SetValue is overridden. It changes only as entries are added to or removed from
			/// ServiceClasses.
			/// </summary>
			public override bool CanSetValue {
				get { return false; }
			}

			#endregion

			#region Methods

			/// <summary>
			/// On unpack, this byte tells AggregateBandwidthParams.Unpack how many service classes
			/// to read. Because it is computed from the list at pack time, it agrees with the
			/// entries written after it.
			/// </summary>
			public override byte GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					return ((AggregateBandwidthParams)parent).ServiceClassesCount;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			#endregion
		}

		private class ServiceClassesFieldDescriptor: FieldDescriptor<BoundedList<AggregateServiceClass>> {

			#region Field Descriptor Members

			public override string ShortName {
				get {
					return "ServiceClasses";
				}
			}

			public override string LongName {
				get {
					return "Service Classes";
				}
			}

			public override string Description {
				get {
				return "A list of service classes for aggregate bandwidth control on the TK3723";
				}
			}

			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<AggregateServiceClass>(null, null, new ServiceClassesFieldDescriptor(), null);
			}
			#endregion

			#region Methods

			/// <summary>
			/// Returns the live list, so adding to it or clearing it changes the structure and its
			/// ServiceClassesCount directly.
			/// </summary>
			public override BoundedList<AggregateServiceClass> GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					return ((AggregateBandwidthParams)parent).ServiceClasses;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The structure's setter throws ArgumentNullException for null and ArgumentException
			/// unless the new list's MinimumEntries and MaximumEntries equal the current list's.
			/// Only a list with matching bounds can be assigned.
			/// </summary>
			public override void SetValue(object parent, BoundedList<AggregateServiceClass> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}

				if ((parent != null) && (typeof(AggregateBandwidthParams).IsAssignableFrom(parent.GetType()))) {
					((AggregateBandwidthParams)parent).ServiceClasses = value;
				}
				else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			#endregion
		}

		#endregion
	}
}
