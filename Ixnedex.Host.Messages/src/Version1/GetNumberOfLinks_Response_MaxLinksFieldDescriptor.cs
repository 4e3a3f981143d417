/*
 * Lets the framework read and write the MaxLinks ushort of any GetNumberOfLinksResponseBase by
 * name, with a display name and a description. Get and set go straight through the MaxLinks
 * property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class GetNumberOfLinks_Response_MaxLinksFieldDescriptor : FieldDescriptor<ushort, GetNumberOfLinksResponseBase>
    {
        public GetNumberOfLinks_Response_MaxLinksFieldDescriptor()
            : base(
                  "MaxLinks",
                  "Max Links",
                  "Maximum number of links OLT will allow")
        {
        }

        public override ushort GetValue(GetNumberOfLinksResponseBase parent)
        {
            return parent.MaxLinks;
        }

        public override void SetValue(GetNumberOfLinksResponseBase parent, ushort value)
        {
            parent.MaxLinks = value;
        }
    }
}
