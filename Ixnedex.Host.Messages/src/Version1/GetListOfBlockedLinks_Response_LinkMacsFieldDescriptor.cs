/*
 * Exposes the LinkMacs list of GetListOfBlockedLinksResponse as the field "LinkMacs", reading and
 * writing it through the response's property.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    internal class GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetListOfBlockedLinksResponse> {
        public GetListOfBlockedLinks_Response_LinkMacsFieldDescriptor()
          : base("LinkMacs", "Link Macs", "Blocked links") {
        }

        public override IListFieldInfo GetListInfo() {
            // Both int? arguments are left without a value, and the descriptor and object
            // arguments are null.
            return (IListFieldInfo) new ListFieldInfo<MacAddress>(new int?(), new int?(), (IFieldDescriptor) null, (object) null);
        }

        public override BoundedList<MacAddress> GetValue(GetListOfBlockedLinksResponse parent) {
            return parent.LinkMacs;
        }

        public override void SetValue(GetListOfBlockedLinksResponse parent, BoundedList<MacAddress> value) {
            // The write goes through the LinkMacs setter, so null or a list with different bounds
            // throws.
            parent.LinkMacs = value;
        }
    }
}
