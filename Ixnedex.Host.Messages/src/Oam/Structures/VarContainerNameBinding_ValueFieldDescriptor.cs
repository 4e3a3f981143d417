/*
 * Exposes a name-binding container's byte list to the message framework as a list field named
 * "Value". Presence is reported from the container.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using Ixnedex.Host.MessageFramework;

    internal class VarContainerNameBinding_ValueFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<byte>, VarContainerNameBinding>
    {
        public VarContainerNameBinding_ValueFieldDescriptor() : 
                base("Value", "Value", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(VarContainerNameBinding parent)
        {
            return parent.Value;
        }

        public override void SetValue(VarContainerNameBinding parent, BoundedList<byte> value)
        {
            // Goes through the container's setter, so a null list throws, and so does one whose
            // entry bounds differ.
            parent.Value = value;
        }

        public override bool GetHasValue(VarContainerNameBinding parent)
        {
            // Follows HasValue, so the list reads as absent whenever the width cache holds 128 or
            // more.
            return parent.HasValue;
        }
    }
}
