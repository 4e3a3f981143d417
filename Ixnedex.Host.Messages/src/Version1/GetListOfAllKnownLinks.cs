/*
 * Describes message 118, the query for every link the OLT knows, to the message framework: its
 * request and response types, name, text and category. The request has no fields. LinkMacs is
 * therefore the only field descriptor, listed both among all fields and among response fields, and
 * neither direction offers converters.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetListOfAllKnownLinksDescriptor : MessageDescriptor
    {
        public GetListOfAllKnownLinksDescriptor()
            : base(typeof(GetListOfAllKnownLinksRequest), typeof(GetListOfAllKnownLinksResponse),
                118, "GetListOfAllKnownLinks", "Get List of All Known Links", "Gets a list of links known by the OLT", Categories.OnuManagement)
        {
        }

        /// <summary>
        /// Empty arrays rather than null: this message has no converters in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
          {
              return new IFieldDescriptor[]
              {
                  new GetListOfAllKnownLinks_Response_LinkMacsFieldDescriptor(),
              };
          }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
          {
              return new IFieldDescriptor[]
              {
                  new GetListOfAllKnownLinks_Response_LinkMacsFieldDescriptor(),
              };
          }
    }

    /// <summary>
    /// Gives the framework read and write access, by name, to the response's LinkMacs list.
    /// </summary>
    internal class GetListOfAllKnownLinks_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, GetListOfAllKnownLinksResponse>
    {
        public GetListOfAllKnownLinks_Response_LinkMacsFieldDescriptor()
            : base("LinkMacs", "Link Macs", "All known links")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All four list settings are passed as null.
            return new ListFieldInfo<MacAddress>(null, null, null, null);
        }


        public override BoundedList<MacAddress> GetValue(GetListOfAllKnownLinksResponse parent)
        {
            return parent.LinkMacs;
        }

        public override void SetValue(GetListOfAllKnownLinksResponse parent, BoundedList<MacAddress> value)
        {
            // Goes through the LinkMacs setter, so a null list or one with different entry bounds
            // is rejected there.
            parent.LinkMacs = value;
        }
    }
}
