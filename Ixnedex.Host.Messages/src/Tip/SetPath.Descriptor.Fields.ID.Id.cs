/*
 * Binds the Id field to metadata and reads or writes it on both SetPath requests and responses, so
 * one descriptor serves both directions.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPath_IDField_IdFieldDescriptor : FieldDescriptor<ushort, SetPathRequestBase, SetPathResponseBase>
    {
        public SetPath_IDField_IdFieldDescriptor()
            : base("Id", "ID", "Path ID (OLT or host-defined)")
        {

        }

        public override ushort GetValue(SetPathRequestBase parent)
        {
            return parent.Id;
        }

        public override void SetValue(SetPathRequestBase parent, ushort value)
        {
            parent.Id = value;
        }

        /// <summary>
        /// These response overloads let the same descriptor appear in the response field list,
        /// where Id is the only field.
        /// </summary>
        public override ushort GetValue(SetPathResponseBase parent)
        {
            return parent.Id;
        }

        public override void SetValue(SetPathResponseBase parent, ushort value)
        {
            parent.Id = value;
        }
    }
}
