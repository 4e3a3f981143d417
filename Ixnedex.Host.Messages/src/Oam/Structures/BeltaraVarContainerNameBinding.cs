using System;
using System.IO;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// BeltaraVarContainerNameBinding -- 
	/// </summary>
	public class BeltaraVarContainerNameBinding : BeltaraVarContainerBase, IEquatable<BeltaraVarContainerNameBinding>
	{
		private BeltaraObjectContextBase objectContext;

		public BeltaraVarContainerNameBinding()
            : base()
		{
			objectContext = new TekObjectContextUnknown();
			// Writes through the base setter because this class's own Branch setter never stores a
			// value.
			base.Branch = BeltaraBranch.NameBinding;
		}

		public BeltaraVarContainerNameBinding(BeltaraObjectContextBase objectContext)
            : this()
		{
			ObjectContext = objectContext;
		}

		public BeltaraObjectContextBase ObjectContext
		{
			get { return objectContext; }
			set
			{
				if (value == this.ObjectContext) return;
				if (value == null) throw new ArgumentNullException();

				objectContext = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ObjectContext"));
			}
		}

        public override BeltaraBranch Branch
        {
            get { return base.Branch; }
            set
            {
                // NameBinding is accepted but not stored, so StaticUnpack can assign the branch it
                // just read; any other value throws.
                if (value != BeltaraBranch.NameBinding)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from NameBinding");
            }
        }

		public bool Equals(BeltaraVarContainerNameBinding other)
		{
			if (other == null) return false;
			return base.Equals(other)
				&& ObjectContext.Equals(other.ObjectContext);
		}

		public override bool Equals(BeltaraVarContainerBase other)
		{
			// Comparing against another container type returns false rather than failing; the cast
			// is reached only after the type check passes.
			return other != null
				&& typeof(BeltaraVarContainerNameBinding).IsAssignableFrom(other.GetType())
				&& this.Equals(((BeltaraVarContainerNameBinding)other));
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			ObjectContext.Pack(writer);
		}

		public BeltaraVarContainerNameBinding CloneSpecific()
		{
			BeltaraVarContainerNameBinding result = new BeltaraVarContainerNameBinding();
			result.ObjectContext = (BeltaraObjectContextBase)this.ObjectContext.Clone();
			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;
			result += ObjectContext.GetByteLength();
			return result;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				ObjectContext = BeltaraObjectContextBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException err) {
				// Only MessageUnpackException is rewrapped, adding ObjectContext to the inner
				// failure path; other exceptions pass through unchanged.
				throw new MessageUnpackException("ObjectContext", err.FailurePath);
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
