#pragma warning disable 1591

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>Descriptor class for <see cref='DestinationLink.Link'/></summary>
	class DestinationLink_LinkFieldDescriptor : FieldDescriptor<MacAddress,DestinationLink>
	{
		/// <summary>Default constructor for DestinationLink_LinkFieldDescriptor</summary>
		public DestinationLink_LinkFieldDescriptor()
			: base(
				("Link"),
				("Link"),
				("Logical link label"))
		{
		}

		/// <summary>Gets value of Link</summary>
		public override MacAddress GetValue(DestinationLink parent) { return parent.Link; }

		/// <summary>Sets value of Link</summary>
		public override void SetValue(DestinationLink parent, MacAddress value) { parent.Link = value; }
	}

	/// <summary>Descriptor class for <see cref='DestinationLink.SelectorValue'/></summary>
	class DestinationLink_SelectorValueFieldDescriptor : FieldDescriptor<DomainSelectorValue,DestinationLink>
	{
		/// <summary>Default constructor for DestinationLink_SelectorValueFieldDescriptor</summary>
		public DestinationLink_SelectorValueFieldDescriptor()
			: base(
				("SelectorValue"),
				("Selector Value"),
				("Selector value"))
		{
		}

		/// <summary>Gets value of SelectorValue</summary>
		public override DomainSelectorValue GetValue(DestinationLink parent) { return parent.SelectorValue; }

		/// <summary>Sets value of SelectorValue</summary>
		public override void SetValue(DestinationLink parent, DomainSelectorValue value) { parent.SelectorValue = value; }
	}

	/// <summary>Descriptor class for <see cref='DestinationLink.PathsCount'/></summary>
	class DestinationLink_PathsCountFieldDescriptor : FieldDescriptor<byte,DestinationLink>
	{

		/// <summary>Default constructor for DestinationLink_PathsCountFieldDescriptor</summary>
		public DestinationLink_PathsCountFieldDescriptor()
			: base(
				("PathsCount"),
				("Paths Count"),
				("Number of elements in Paths"))
		{
		}

		/// <summary>Returns false, because this field cannot be set</summary>
		public override bool CanSetValue { get { return false; } }

		/// <summary>Gets value of PathsCount</summary>
		public override byte GetValue(DestinationLink parent) { return parent.PathsCount; }

	}

	/// <summary>Descriptor class for <see cref='DestinationLink.Paths'/></summary>
	class DestinationLink_PathsFieldDescriptor : FieldDescriptor<BoundedList<DestinationPath>,DestinationLink>
	{
		/// <summary>Default constructor for DestinationLink_PathsFieldDescriptor</summary>
		public DestinationLink_PathsFieldDescriptor()
			: base(
				("Paths"),
				("Paths"),
				("The set of paths with associated rules"))
		{}

		/// <summary>Gets list info</summary>
		public override IListFieldInfo GetListInfo() { return new ListFieldInfo<DestinationPath>(null, 8, new DestinationLink_PathsCountFieldDescriptor(), null); }

		/// <summary>Gets value of Paths</summary>
		public override BoundedList<DestinationPath> GetValue(DestinationLink parent) { return parent.Paths; }

		/// <summary>Sets value of Paths</summary>
		public override void SetValue(DestinationLink parent, BoundedList<DestinationPath> value) { parent.Paths = value; }
	}
}

#pragma warning restore 1591
