/*
 * Describes the priority VLAN delete message to the message framework under message ID 127, in the
 * Classification category. It lists three field descriptors: Link, which is the ID field and
 * appears in both request and response, and NetVid and UpCos, which exist only in the request.
 * Each descriptor reads and writes one property on the message object it is handed, so the
 * response side carries nothing but Link.
 */
namespace Ixnedex.Host.Messages.Tip
{

    internal class DeletePriorityVlanDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        /// <summary>
        /// Registers ID 127 alongside the request and response types, followed by the internal
        /// name, display name, description and category. The display name and description are the
        /// same string.
        /// </summary>
        public DeletePriorityVlanDescriptor() : base(typeof(DeletePriorityVlanRequest), typeof(DeletePriorityVlanResponse), 127, "DeletePriorityVlan", "Delete Priority VLAN", "Delete Priority VLAN", Categories.Classification)
        {
        }

        /// <summary>
        /// Neither direction has converters, and each access returns a new empty array.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
        {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[]{}; }
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
        {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[]{}; }
        }

        /// <summary>
        /// The order here is Link, NetVid, UpCos. Every call builds new descriptor instances, so
        /// callers cannot rely on reference identity between calls.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePriorityVlan_IDField_LinkFieldDescriptor(),
                new DeletePriorityVlan_Request_NetVidFieldDescriptor(),
                new DeletePriorityVlan_Request_UpCosFieldDescriptor()
            };
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePriorityVlan_IDField_LinkFieldDescriptor()
            };
        }

        /// <summary>
        /// The request list matches the full list. The response list below holds only Link, because
        /// the NetVid and UpCos descriptors are typed for the request alone.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePriorityVlan_IDField_LinkFieldDescriptor(),
                new DeletePriorityVlan_Request_NetVidFieldDescriptor(),
                new DeletePriorityVlan_Request_UpCosFieldDescriptor()
            };
        }

        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
                new DeletePriorityVlan_IDField_LinkFieldDescriptor()
            };
        }
    }


    #region DeletePriorityVlan_IDField_LinkFieldDescriptor
    /// <summary>
    /// Typed for both message classes, so one instance can read or write Link on either side.
    /// DeletePriorityVlanUtil.TryDelete copies the response's Link back into its own Link after a
    /// successful send.
    /// </summary>
    internal class DeletePriorityVlan_IDField_LinkFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress, DeletePriorityVlanRequest, DeletePriorityVlanResponse>
    {
        public DeletePriorityVlan_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to delete priority VLAN from")
        {
        }

        #region DeletePriorityVlanRequest functions
        public override Utilities.MacAddress GetValue(DeletePriorityVlanRequest parent)
        {
            return parent.Link;
        }

        public override void SetValue(DeletePriorityVlanRequest parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }

        #endregion
        #region DeletePriorityVlanResponse functions
        public override Utilities.MacAddress GetValue(DeletePriorityVlanResponse parent)
        {
            return parent.Link;
        }

        public override void SetValue(DeletePriorityVlanResponse parent, Utilities.MacAddress value)
        {
            parent.Link = value;
        }

        #endregion
    }
    #endregion

    #region DeletePriorityVlan_Request_NetVidFieldDescriptor
    /// <summary>
    /// Only a request overload exists. NetVid is a UInt16, so values run from 0 to 65535, and this
    /// descriptor applies no range check.
    /// </summary>
    internal class DeletePriorityVlan_Request_NetVidFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<System.UInt16, DeletePriorityVlanRequest>
    {
        public DeletePriorityVlan_Request_NetVidFieldDescriptor() : base("NetVid", "Net Vid", "Network VLAN ID")
        {
        }

        #region DeletePriorityVlanRequest functions
        public override System.UInt16 GetValue(DeletePriorityVlanRequest parent)
        {
            return parent.NetVid;
        }

        public override void SetValue(DeletePriorityVlanRequest parent, System.UInt16 value)
        {
            parent.NetVid = value;
        }

        #endregion
    }
    #endregion

    #region DeletePriorityVlan_Request_UpCosFieldDescriptor
    /// <summary>
    /// UpCos is a single Byte, from 0 to 255. As with NetVid, no range check is applied before the
    /// value is set on the request.
    /// </summary>
    internal class DeletePriorityVlan_Request_UpCosFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<System.Byte, DeletePriorityVlanRequest>
    {
        public DeletePriorityVlan_Request_UpCosFieldDescriptor() : base("UpCos", "Up Cos", "Upstream COS")
        {
        }

        #region DeletePriorityVlanRequest functions
        public override System.Byte GetValue(DeletePriorityVlanRequest parent)
        {
            return parent.UpCos;
        }

        public override void SetValue(DeletePriorityVlanRequest parent, System.Byte value)
        {
            parent.UpCos = value;
        }

        #endregion
    }
    #endregion


}
