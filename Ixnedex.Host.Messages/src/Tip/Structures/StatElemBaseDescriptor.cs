/*
 * Describes the StatElemBase family to the message framework. It supplies a Group field shared by
 * every statistic element and a list that binds each StatGroup value to the concrete element type
 * for that group. The Group field reaches the base class twice: once as a constructor argument and
 * once from GetCommonFields.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class StatElemBaseDescriptor: ClassifiedStructureDescriptor<StatElemBase, StatGroup>
	{
		/// <summary>
		/// The last argument is the classifier field used to tell the sub-structures apart. Each
		/// construction builds its own StatElemBase_GroupFieldDescriptor rather than sharing one.
		/// </summary>
		public StatElemBaseDescriptor() : base("StatElemBase", "Stat Elem Base", "Uniquely identifies a statistic", Categories.Statistics, null, new StatElemBase_GroupFieldDescriptor()) {}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] { new StatElemBase_GroupFieldDescriptor() };
		}

		/// <summary>
		/// Builds a new array of 22 entries on each call. StatElemUnknown is the only entry
		/// registered without a StatGroup value; each of the other 21 pairs one type with one
		/// group. Each concrete type fixes its own Group in its constructor, as StatElemEponMacTx
		/// does with EponMacTx, so the value paired here has to match that type's value.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<StatGroup>> GetSubStructures()
		{
			return new[]
			{
				new SubStructureDescriptor<StatGroup>(typeof(StatElemUnknown)),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemEponLifRx), StatGroup.EponLifRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemEponLifTx), StatGroup.EponLifTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemEponMacRx), StatGroup.EponMacRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemEponMacTx), StatGroup.EponMacTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemNniTx), StatGroup.NniTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemNniRx), StatGroup.NniRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemLinkRx), StatGroup.LinkRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemLinkTx), StatGroup.LinkTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemUniRx), StatGroup.UniRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemUniTx), StatGroup.UniTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuEponRx), StatGroup.OnuEponRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuEponTx), StatGroup.OnuEponTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuLinkRx), StatGroup.OnuLinkRx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuLinkTx), StatGroup.OnuLinkTx),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOnuQueue), StatGroup.OnuQueue),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemOltQueue), StatGroup.OltQueue),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemIgmpGlobal), StatGroup.IgmpGlobal),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemIgmpDomain), StatGroup.IgmpDomain),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemDos), StatGroup.Dos),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemAppCapture), StatGroup.AppCapture),
				new SubStructureDescriptor<StatGroup>(typeof(StatElemLueUser), StatGroup.LueUser)
			};
		}

	}

	internal class StatElemBase_GroupFieldDescriptor : FieldDescriptor<StatGroup, StatElemBase>
	{
		public StatElemBase_GroupFieldDescriptor() : base("Group", "Group", "Statistic group") { }

		/// <summary>
		/// Both accessors go through the Group property. On a concrete element such as
		/// StatElemEponMacTx, SetValue with any other group throws
		/// MessageFrameworkOperationException, and with the same group it changes nothing.
		/// </summary>
		public override StatGroup GetValue(StatElemBase parent) { return parent.Group; }

		public override void SetValue(StatElemBase parent, StatGroup value) { parent.Group = value; }
	}

}
