/*
 * Describes the delete-priority-VLAN message pair to the message framework. It names the request
 * and response types, sets the message ID, and supplies field descriptors that read and write
 * single properties on those types through an untyped parent object. Each Get*Fields call builds
 * new descriptor instances. Both converter lists are empty, so this descriptor offers no
 * conversion to any other message type.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class DeletePriorityVlanDescriptor : MessageDescriptor
    {
        public
        override Type RequestType { get { return typeof(DeletePriorityVlanRequest); } }
        public
        override Type ResponseType { get { return typeof(DeletePriorityVlanResponse); } }
        /// <summary>
        /// 0x007F is decimal 127; the descriptors beside it use 0x0080 and 0x0081.
        /// </summary>
        public
        override ushort MessageID { get { return 0x007F; } }
        public
        override string ShortName { get { return "DeletePriorityVlan"; } }
        public
        override string LongName { get { return "Delete Priority VLAN"; } }
        public
        override string Description { get { return "Delete Priority VLAN"; } }
        public
        override ICategory Category { get { return Categories.Classification; } }
        /// <summary>
        /// Both converter lists are empty arrays rather than null, so callers that enumerate them
        /// get no entries.
        /// </summary>
        public
        override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public
        override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
        public
        override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Link applies to both the request and the response, while NetVid and UpCos apply only
            // to the request, as their GetValue type checks show.
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor(),
                new NetVidRequestFieldDescriptor(),
                new UpCosRequestFieldDescriptor()
            };
        }
        /// <summary>
        /// Link is the only ID field. It is also the only field listed for the response in
        /// GetResponseFields.
        /// </summary>
        public
        override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()
            };
        }
        public
        override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor(),
                new NetVidRequestFieldDescriptor(),
                new UpCosRequestFieldDescriptor()
            };
        }
        /// <summary>
        /// Only Link is listed here, because the NetVid and UpCos descriptors throw
        /// ArgumentException when given a response object.
        /// </summary>
        public
        override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new LinkIDFieldDescriptor()
            };
        }
        /// <summary>
        /// Reads and writes the MacAddress Link property on either a request or a response,
        /// choosing the cast from the parent's runtime type.
        /// </summary>
        private
        class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public
            override string ShortName { get { return "Link"; } }
            public
            override string LongName { get { return "Link"; } }
            public
            override string Description { get { return "Link to delete priority VLAN from"; } }
            public
            override MacAddress GetValue(object parent)
            {
                // A null parent fails with ArgumentNullException before any type test, so the null
                // checks in the conditions that follow always pass.
                if (parent == null) throw new ArgumentNullException("parent");
                // The request type is tested first. A parent that matches neither type, such as a
                // string, reaches the ArgumentException at the end instead of failing on a cast.
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) return ((DeletePriorityVlanRequest)parent).Link;
                if (parent != null && typeof(DeletePriorityVlanResponse).IsAssignableFrom(parent.GetType())) return ((DeletePriorityVlanResponse)parent).Link;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Each branch returns right after it assigns, so at most one property is set per
                // call.
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) { ((DeletePriorityVlanRequest)parent).Link = value; return; }
                if (parent != null && typeof(DeletePriorityVlanResponse).IsAssignableFrom(parent.GetType())) { ((DeletePriorityVlanResponse)parent).Link = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles the 16-bit NetVid property, which only the request type is checked for; a
        /// response parent is rejected.
        /// </summary>
        private
        class NetVidRequestFieldDescriptor : FieldDescriptor<UInt16>
        {
            public
            override string ShortName { get { return "NetVid"; } }
            public
            override string LongName { get { return "Net Vid"; } }
            public
            override string Description { get { return "Network VLAN ID"; } }
            public
            override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // For a response object this test fails and the ArgumentException below is thrown.
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) return ((DeletePriorityVlanRequest)parent).NetVid;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) { ((DeletePriorityVlanRequest)parent).NetVid = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Handles the single-byte UpCos property, which is also limited to the request type.
        /// </summary>
        private
        class UpCosRequestFieldDescriptor : FieldDescriptor<Byte>
        {
            public
            override string ShortName { get { return "UpCos"; } }
            public
            override string LongName { get { return "Up Cos"; } }
            public
            override string Description { get { return "Upstream COS"; } }
            public
            override Byte GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) return ((DeletePriorityVlanRequest)parent).UpCos;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public
            override void SetValue(object parent, Byte value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // No range check is made here; any value from 0 to 255 is passed straight to the
                // request's UpCos property.
                if (parent != null && typeof(DeletePriorityVlanRequest).IsAssignableFrom(parent.GetType())) { ((DeletePriorityVlanRequest)parent).UpCos = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
