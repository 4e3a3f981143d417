/*
 * Exposes the container's one-byte Length as a read-only framework field: CanSetValue returns
 * false and there is no SetValue override.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class TelbezoVarContainerUnknown_LengthFieldDescriptor : FieldDescriptor<byte, TelbezoVarContainerUnknown>
	{
		#region IFieldDescriptor<TelbezoVarContainerUnknown, byte> Members

		public override byte GetValue(TelbezoVarContainerUnknown parent)
		{
			return parent.Length;
		}

		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}

		#endregion
		
		public TelbezoVarContainerUnknown_LengthFieldDescriptor() : base("Length", "Length", "") { }
	}
}
