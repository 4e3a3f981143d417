/*
 * Describes the PortLabel structure to the message framework under the Misc category: a MAC
 * address field and a ushort port field. The nested descriptors read and write those properties on
 * a PortLabel passed as an untyped parent, with the same null and type checks on every accessor.
 * GetFields lists Mac before Port. This matches PortLabel.Pack, which writes the 6 MAC bytes and
 * then the 2 port bytes, 8 in total.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class PortLabelDescriptor : StructureDescriptor<PortLabel>
	{
		#region TIP Documentation
		/// <summary>
		/// PortLabel<BR>
		/// An OLT/ONU port label<BR>
		/// </summary>
		/// <remarks>
		/// <list type="bullet">
		/// <item><description>Mac:   The 6-byte MAC address bytes</description></item>
		/// <item><description>Port:   The OLT/ONU port in question</description></item>
		/// </list>
		/// </remarks>
		#endregion // TIP Documentation

		#region OVERRIDES

		public override string ShortName
		{ get { return "PortLabel"; } }

		public override string LongName
		{ get { return "Port Label"; } }

		public override string Description
		{ get { return "An OLT/ONU port label"; } }

		public override ICategory Category
		{ get { return Categories.Misc; } }

		public override ILengthFieldInfo LengthFieldInfo
		{ get { return null; } }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new MacFieldDescriptor();
			yield return new PortFieldDescriptor();
		}



		#endregion // OVERRIDES




		#region INNER CLASSES

		/// <summary>
		/// The only field in this structure that is not a primitive: it is typed as MacAddress.
		/// </summary>
		private class MacFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName
			{ get { return "Mac"; } }

			public override string LongName
			{ get { return "MAC"; } }

			public override string Description
			{ get { return "The 6 byte mac address bytes"; } }

			/// <summary>
			/// Returns whatever the label's Mac property gives back.
			/// </summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PortLabel).IsAssignableFrom(parent.GetType()))
				{ return ((PortLabel)parent).Mac; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// A null value passes the parent checks, but the PortLabel.Mac setter then rejects it
			/// with ArgumentNullException, so the label keeps its previous address.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PortLabel).IsAssignableFrom(parent.GetType()))
				{
					((PortLabel)parent).Mac = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private class PortFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName
			{ get { return "Port"; } }

			public override string LongName
			{ get { return "Port"; } }

			public override string Description
			{ get { return "The OLT/ONU port in question"; } }

			/// <summary>
			/// Uses the same parent checks as MacFieldDescriptor.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PortLabel).IsAssignableFrom(parent.GetType()))
				{ return ((PortLabel)parent).Port; }

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any ushort is stored as given.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{ throw new ArgumentNullException("parent"); }

				if (parent != null && typeof(PortLabel).IsAssignableFrom(parent.GetType()))
				{
					((PortLabel)parent).Port = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		#endregion // INNER CLASSES
	}
}
