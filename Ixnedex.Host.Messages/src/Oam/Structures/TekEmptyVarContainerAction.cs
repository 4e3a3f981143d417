/*
 * Models the Action branch of an empty Tek variable container, which carries a single action
 * value. The action starts as a TekActionValueUnknown and is replaced through the Action property.
 * Writing, sizing and reading delegate to the action's own Pack, GetByteLength and
 * TekActionValueBase.StaticUnpack. The descriptor classes expose Action to the message framework
 * as one field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekEmptyVarContainerAction : TekEmptyVarContainerBase, IEquatable<TekEmptyVarContainerAction>
	{
		private TekActionValueBase action;

		public TekEmptyVarContainerAction()
		{
			action = new TekActionValueUnknown();
			// Through base.Branch, since the Branch override below accepts Action without storing
			// it.
			base.Branch = TekBranch.Action;
		}

		public TekEmptyVarContainerAction(TekActionValueBase action)
			: this()
		{
			Action = action;
		}

		public TekActionValueBase Action
		{
			get
			{
				return action;
			}
			set
			{
				// Null is rejected and the constructor starts with a non-null value, so Action is
				// never null and Pack, GetSpecificByteLength and Equals can call into it without
				// checks.
				if ((object)value == (object)Action)
				{
					return;
				}
				if ((object)value == null)
				{
					throw new ArgumentNullException();
				}
				action = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Action"));
			}
		}

		public override TekBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				if (value != TekBranch.Action)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Action");
				}
			}
		}

		public bool Equals(TekEmptyVarContainerAction other)
		{
			if ((object)other == null)
			{
				return false;
			}
			// Compares the base fields first, then delegates to the action's own equality.
			return base.Equals(other) && Action.Equals(other.Action);
		}

		public override bool Equals(TekEmptyVarContainerBase other)
		{
			return other != null && typeof(TekEmptyVarContainerAction).IsAssignableFrom(other.GetType()) && this.Equals((TekEmptyVarContainerAction)(object)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			Action.Pack(writer);
		}

		public TekEmptyVarContainerAction CloneSpecific()
		{
			TekEmptyVarContainerAction tekEmptyVarContainerAction = new TekEmptyVarContainerAction();
			// Action.Clone returns object, hence the cast to TekActionValueBase before the setter,
			// which rejects null.
			tekEmptyVarContainerAction.Action = (TekActionValueBase)Action.Clone();
			return tekEmptyVarContainerAction;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			// The container's specific length is exactly the action's length; for example, an
			// action reporting 6 bytes gives 6.
			num += ((IHasByteLength)Action).GetByteLength();
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Whatever StaticUnpack returns replaces Action. A MessageUnpackException from
				// inside is rethrown with Action prefixed to its failure path, and other
				// exceptions pass through.
				Action = TekActionValueBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException inner)
			{
				throw new MessageUnpackException("Action", inner.FailurePath);
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TekEmptyVarContainerActionDescriptor : StructureDescriptor<TekEmptyVarContainerAction>
	{
		public TekEmptyVarContainerActionDescriptor()
			: base("TekEmptyVarContainerAction", "Tek Empty Var Container Action", "", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] obj = new IFieldDescriptor[1];
			obj[0] = new TekEmptyVarContainerAction_ActionFieldDescriptor();
			return obj;
		}
	}

	internal class TekEmptyVarContainerAction_ActionFieldDescriptor : FieldDescriptor<TekActionValueBase, TekEmptyVarContainerAction>
	{
		public TekEmptyVarContainerAction_ActionFieldDescriptor()
			: base("Action", "Action", "")
		{
		}

		public override TekActionValueBase GetValue(TekEmptyVarContainerAction parent)
		{
			return parent.Action;
		}

		public override void SetValue(TekEmptyVarContainerAction parent, TekActionValueBase value)
		{
			parent.Action = value;
		}
	}
}
