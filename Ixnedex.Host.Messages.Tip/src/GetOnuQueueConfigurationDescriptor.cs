/*
 * Describes message 0x0057, which reads an ONU's queue configuration, to the message framework. It
 * names the request and response classes it pairs, its names and category, and field descriptors
 * that read and write values on message objects passed in as plain objects. Each nested field
 * descriptor works as a type switch: it tests the parent against the message classes it knows, in
 * a fixed order, and reads or writes the matching property. A null parent throws
 * ArgumentNullException and any other type throws ArgumentException. Converters turn a Get request
 * into a Set response and a Get response into a Set request, and the same field descriptors also
 * accept those Set objects.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every getter returns a constant or a newly built array, so an instance holds no state of its
    /// own.
    /// </summary>
    sealed class GetOnuQueueConfigurationDescriptor : MessageDescriptor
    {
        public override System.Type RequestType
        {
            get { return typeof (GetOnuQueueConfigurationRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof (GetOnuQueueConfigurationResponse); }
        }

        public override ushort MessageID
        {
            // The Get message's ID; SetOnuQueueConfigurationRequest answers 0x0058 from its
            // IMessagePart.MessageID.
            get { return 0x0057; }
        }

        public override string ShortName
        {
            get { return "GetOnuQueueConfiguration"; }
        }

        public override string LongName
        {
            get { return "Get ONU Queue Configuration"; }
        }

        public override string Description
        {
            get { return "Manages ONU queue configuration"; }
        }

        public override ICategory Category
        {
            get { return Categories.OnuManagement; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // The single request converter wraps ToSetResponse, and the value 88 is passed to
            // MessageConverter as it stands. A new array and converter are built on every read of
            // this property.
            get { return new IMessageConverter[] {new MessageConverter<GetOnuQueueConfigurationRequest, SetOnuQueueConfigurationResponse>("To Set ONU Queue Configuration Response", 88, ToSetResponse)}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Mirrors the request converter: a Get response, which carries the full configuration,
            // becomes a Set request holding the same MAC and lists.
            get { return new IMessageConverter[] {new MessageConverter<GetOnuQueueConfigurationResponse, SetOnuQueueConfigurationRequest>("To Set ONU Queue Configuration Request", 88, ToSetRequest)}; }
        }

        /// <summary>
        /// A static adapter that lets the converter take a method group; the request's own
        /// ToSetResponse does the work.
        /// </summary>
        private static SetOnuQueueConfigurationResponse ToSetResponse(GetOnuQueueConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOnuQueueConfigurationRequest ToSetRequest(GetOnuQueueConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Returns the same seven descriptors, in the same order, as GetResponseFields, because the
        /// response holds every request field plus the configuration lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {new OnuMacIDFieldDescriptor(), new UpLinksCountResponseFieldDescriptor(), new UpLinksResponseFieldDescriptor(), new DnPortsCountResponseFieldDescriptor(), new DnPortsResponseFieldDescriptor(), new FloodingQueueSizesCountResponseFieldDescriptor(), new FloodingQueueSizesResponseFieldDescriptor()};
        }

        /// <summary>
        /// OnuMac is the only ID field. SetOnuQueueConfigurationRequest.SendResult compares it
        /// between request and response after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {new OnuMacIDFieldDescriptor()};
        }

        /// <summary>
        /// The request carries only the ONU MAC; the configuration lists and their counts appear
        /// only in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {new OnuMacIDFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {new OnuMacIDFieldDescriptor(), new UpLinksCountResponseFieldDescriptor(), new UpLinksResponseFieldDescriptor(), new DnPortsCountResponseFieldDescriptor(), new DnPortsResponseFieldDescriptor(), new FloodingQueueSizesCountResponseFieldDescriptor(), new FloodingQueueSizesResponseFieldDescriptor()};
        }

        #region Request/Response ID Fields
        /// <summary>
        /// All four message classes (Get and Set, request and response) accept this field. The
        /// response fields below accept only a Get response or a Set request.
        /// </summary>
        sealed class OnuMacIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            
            public override string ShortName
            {
                get { return "OnuMac"; }
            }

            public override string LongName
            {
                get { return "ONU MAC"; }
            }

            public override string Description
            {
                get { return "ONU to configure"; }
            }

            public override Utilities.MacAddress GetValue(object parent)
            {
                // A null parent is rejected before any type test, so callers get
                // ArgumentNullException rather than the ArgumentException at the end.
                if(parent==null) {throw new ArgumentNullException("parent");}
                // The type tests use IsAssignableFrom, so subclasses of the listed classes also
                // match, and the first test that matches wins.
                if(parent!=null&&typeof(GetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationRequest) parent).OnuMac;}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).OnuMac;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).OnuMac;}
                if(parent != null && typeof(SetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationResponse) parent).OnuMac;}
                // Reached for any parent that is none of the four message classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                // Writes go straight to each class's OnuMac property; in
                // SetOnuQueueConfigurationRequest that setter throws ArgumentNullException for a
                // null value.
                if(parent!=null&&typeof(GetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {((GetOnuQueueConfigurationRequest) parent).OnuMac=value; return;}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {((GetOnuQueueConfigurationResponse) parent).OnuMac=value; return;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {((SetOnuQueueConfigurationRequest) parent).OnuMac = value; return;}
                if(parent != null && typeof(SetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {((SetOnuQueueConfigurationResponse) parent).OnuMac = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // Request/Response ID Fields

        #region Response Fields
        /// <summary>
        /// A read-only view of how many UpLinks entries there are. In
        /// SetOnuQueueConfigurationRequest the count is computed from UpLinks.Count, so there is
        /// nothing to set.
        /// </summary>
        sealed class UpLinksCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "UpLinksCount"; }
            }

            public override string LongName
            {
                get { return "Up Links Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Up Links"; }
            }

            public override bool CanSetValue
            {
                // False marks the field as not writable; the count changes only when the UpLinks
                // list itself changes.
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                // Only a Get response or a Set request carries the list, so a Get request or Set
                // response falls through to the ArgumentException.
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).UpLinksCount;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).UpLinksCount;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes the upstream group list, which GetListInfo presents to the framework as a list
        /// field.
        /// </summary>
        sealed class UpLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuQueueConfigGroup>>
        {
            public override string ShortName
            {
                get { return "UpLinks"; }
            }

            public override string LongName
            {
                get { return "Up Links"; }
            }

            public override string Description
            {
                get { return "Upstream configuration -- logical links"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The value 8 matches the bound SetOnuQueueConfigurationRequest gives UpLinks.
                // Both nulls are passed on unchanged, and each call builds a new descriptor
                // instance.
                return new ListFieldInfo<Structures.OnuQueueConfigGroup>(null, 8, new GetOnuQueueConfigurationDescriptor.UpLinksResponseFieldDescriptor(), null);
            }

            public override BoundedList<Structures.OnuQueueConfigGroup> GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).UpLinks;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).UpLinks;}
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replaces the whole list, not its entries. For a Set request the property setter
            /// throws ArgumentNullException for null, and ArgumentException unless the new list has
            /// the same MinimumEntries and MaximumEntries as the current one.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OnuQueueConfigGroup> value)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {((GetOnuQueueConfigurationResponse) parent).UpLinks=value; return;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {((SetOnuQueueConfigurationRequest) parent).UpLinks = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Works like UpLinksCountResponseFieldDescriptor but for DnPorts: it is read-only and
        /// accepts only a Get response or a Set request.
        /// </summary>
        sealed class DnPortsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DnPortsCount"; }
            }

            public override string LongName
            {
                get { return "Dn Ports Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Dn Ports"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).DnPortsCount;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).DnPortsCount;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        sealed class DnPortsResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OnuQueueConfigGroup>>
        {
            public override string ShortName
            {
                get { return "DnPorts"; }
            }

            public override string LongName
            {
                get { return "Dn Ports"; }
            }

            public override string Description
            {
                get { return "Downstream configuration -- user ports"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The value 4 matches the DnPorts bound in SetOnuQueueConfigurationRequest, which
                // is half the UpLinks bound of 8.
                return new ListFieldInfo<Structures.OnuQueueConfigGroup>(null, 4, new GetOnuQueueConfigurationDescriptor.DnPortsResponseFieldDescriptor(), null);
            }

            public override BoundedList<Structures.OnuQueueConfigGroup> GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).DnPorts;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).DnPorts;}
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The same bounds rule as UpLinks applies: a Set request rejects a list whose
            /// MinimumEntries or MaximumEntries differ from the current DnPorts list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OnuQueueConfigGroup> value)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {((GetOnuQueueConfigurationResponse) parent).DnPorts=value; return;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {((SetOnuQueueConfigurationRequest) parent).DnPorts = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Counts the flooding queue size bytes. In a Set request this count comes from the list,
        /// so CanSetValue is false.
        /// </summary>
        sealed class FloodingQueueSizesCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "FloodingQueueSizesCount"; }
            }

            public override string LongName
            {
                get { return "Flooding Queue Sizes Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Flooding Queue Sizes"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override byte GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).FloodingQueueSizesCount;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).FloodingQueueSizesCount;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Unlike the two group lists, this list holds plain bytes, and each one is written as a
        /// single byte when a Set request is packed.
        /// </summary>
        sealed class FloodingQueueSizesResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName
            {
                get { return "FloodingQueueSizes"; }
            }

            public override string LongName
            {
                get { return "Flooding Queue Sizes"; }
            }

            public override string Description
            {
                get { return "Flooding queue sizes"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The value 1 matches the bound SetOnuQueueConfigurationRequest gives
                // FloodingQueueSizes.
                return new ListFieldInfo<byte>(null, 1, new GetOnuQueueConfigurationDescriptor.FloodingQueueSizesResponseFieldDescriptor(), null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {return ((GetOnuQueueConfigurationResponse) parent).FloodingQueueSizes;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {return ((SetOnuQueueConfigurationRequest) parent).FloodingQueueSizes;}
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// For a Set request, a replacement list must keep the bounds of the current one, or
            /// the property setter throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if(parent==null) {throw new ArgumentNullException("parent");}
                if(parent!=null&&typeof(GetOnuQueueConfigurationResponse).IsAssignableFrom(parent.GetType())) {((GetOnuQueueConfigurationResponse) parent).FloodingQueueSizes=value; return;}
                if(parent != null && typeof(SetOnuQueueConfigurationRequest).IsAssignableFrom(parent.GetType())) {((SetOnuQueueConfigurationRequest) parent).FloodingQueueSizes = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // Response Fields
    }
}
