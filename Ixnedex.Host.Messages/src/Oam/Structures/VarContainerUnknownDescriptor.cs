/*
 * Describes VarContainerUnknown to the message framework with Leaf, Width and Value field
 * descriptors, and ties the structure's length to its Width field through a private length field
 * info. In the framework Width is read-only, because the container computes it from its own bytes,
 * and Value takes its presence from the container's HasValue.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class VarContainerUnknownDescriptor : StructureDescriptor<VarContainerUnknown>
    {
        /// <summary>
        /// Unlike descriptors that pass null, this one passes a VarContainerUnknownLengthFieldInfo.
        /// </summary>
        public VarContainerUnknownDescriptor()
            : base("VarContainerUnknown", "Var Container Unknown", "", Categories.Misc, new VarContainerUnknownLengthFieldInfo() )
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  new VarContainerUnknown_LeafFieldDescriptor(),  new VarContainerUnknown_WidthFieldDescriptor(),  new VarContainerUnknown_ValueFieldDescriptor(), };
        }
		
		private class VarContainerUnknownLengthFieldInfo : ILengthFieldInfo
		{
			/// <summary>
			/// Each read returns a new Width field descriptor instance rather than a shared one.
			/// </summary>
			public IFieldDescriptor Field { get { return new VarContainerUnknown_WidthFieldDescriptor (); }}
			public int Add { get { return 0 ; }}
			public LengthFieldOptions Options { get { return LengthFieldOptions.AllBytes ; }}
			
			public System.Collections.Generic.IList<byte> GetUnparsedBytes( object parent )
			{
    			// The parent is cast directly, so an object of another type throws
    			// InvalidCastException, and a null parent throws NullReferenceException on the
    			// call.
    			return (( VarContainerUnknown )parent ).GetUnparsedBytes();
			}
		}
    }

    class VarContainerUnknown_LeafFieldDescriptor : FieldDescriptor<ushort, VarContainerUnknown>
    {
        public VarContainerUnknown_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }
        public override ushort GetValue( VarContainerUnknown parent )
        {
            return parent.Leaf;
        }
        public override void SetValue( VarContainerUnknown parent, ushort value )
        {
            parent.Leaf = value;
        }
    }

    class VarContainerUnknown_WidthFieldDescriptor : FieldDescriptor<byte, VarContainerUnknown>
    {
        public VarContainerUnknown_WidthFieldDescriptor()
            : base("Width", "Width", "")
        {
        }
        public override bool CanSetValue
        {
            // Width has no SetValue override and reports false here; its value comes from the
            // Width getter, which computes it from the container's bytes.
            get
            {
                return false;
            }
        }
        public override byte GetValue( VarContainerUnknown parent )
        {
            return parent.Width;
        }
    }

    class VarContainerUnknown_ValueFieldDescriptor : FieldDescriptor<BoundedList<byte>, VarContainerUnknown>
    {
        public VarContainerUnknown_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // No bounds or other list details are supplied; all four arguments are null.
            return new ListFieldInfo<byte>( null, null, null, null );
        }
        public override BoundedList<byte> GetValue( VarContainerUnknown parent )
        {
            return parent.Value;
        }
        public override void SetValue( VarContainerUnknown parent, BoundedList<byte> value )
        {
            parent.Value = value;
        }
        public override bool GetHasValue( VarContainerUnknown parent )
        {
            // Presence follows the container's widthCache: below 128 the value counts as present.
            return parent.HasValue;
        }
    }
}
