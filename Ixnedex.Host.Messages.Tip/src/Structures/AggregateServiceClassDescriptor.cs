/*
 * Describes the two fields of AggregateServiceClass, a 32-bit bandwidth and a 16-bit burst size,
 * to the message framework. GetFields lists them, and each field gets a descriptor that reads and
 * writes it on a parent passed in as object. Every accessor checks that parent first. A null
 * parent throws ArgumentNullException, and any object that is not an AggregateServiceClass throws
 * ArgumentException, so callers must pass the structure instance itself.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class AggregateServiceClassDescriptor : StructureDescriptor<AggregateServiceClass>
	{
		public override string ShortName { get { return "AggregateServiceClass"; } }

		public override string LongName { get { return "Aggregate Service Class"; } }

		public override string Description { get { return "A single service class for aggregate bandwidth provisioning"; } }

		public override ICategory Category { get { return Categories.SlaControl; } }

		/// <summary>
		/// Null, so the structure declares no length field of its own; both of its fields are
		/// fixed-size integers.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

		/// <summary>
		/// Builds a fresh array on each call, with Bandwidth first and Burst second.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BandwidthFieldDescriptor(),
				new BurstFieldDescriptor()
			};
		}

		private class BandwidthFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName { get { return "Bandwidth"; } }

			public override string LongName { get { return "Bandwidth"; } }

			public override string Description { get { return "Bandwidth (Kbps)"; } }

			/// <summary>
			/// The cast happens only after the type check, so a wrong object surfaces as
			/// ArgumentException rather than InvalidCastException.
			/// </summary>
			public override uint GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AggregateServiceClass).IsAssignableFrom(parent.GetType()))
					return ((AggregateServiceClass)parent).Bandwidth;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AggregateServiceClass).IsAssignableFrom(parent.GetType()))
					((AggregateServiceClass)parent).Bandwidth = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Burst is held as a ushort, so it ranges from 0 to 65535 in the units its description
		/// gives.
		/// </summary>
		private class BurstFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "Burst"; } }

			public override string LongName { get { return "Burst"; } }

			public override string Description { get { return "Burst size KB"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AggregateServiceClass).IsAssignableFrom(parent.GetType()))
					return ((AggregateServiceClass)parent).Burst;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(AggregateServiceClass).IsAssignableFrom(parent.GetType()))
					((AggregateServiceClass)parent).Burst = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
