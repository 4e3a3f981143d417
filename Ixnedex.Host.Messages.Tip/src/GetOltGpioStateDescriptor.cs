/*
 * Describes message 0x120 to the message framework: its request and response types, names and
 * low-level OLT category. It has one converter each way to the Set OLT GPIO State message (0x121),
 * each forwarding to a conversion method on the request or response class. Two field descriptors
 * reach message properties by testing the parent's runtime type in turn. Purpose works on all four
 * GPIO get/set types and is the ID field. State works only on the Get response and the Set
 * request.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]    
    internal sealed class GetOltGpioStateDescriptor : MessageDescriptor
    {

        public override System.Type RequestType { get { return typeof(Ixnedex.Host.Messages.Tip.GetOltGpioStateRequest); } }
        public override System.Type ResponseType { get { return typeof(Ixnedex.Host.Messages.Tip.GetOltGpioStateResponse); } }
        public override ushort MessageID { get { return 0x120; } }
        public override string ShortName { get { return "GetOltGpioState"; } }
        public override string LongName { get { return "Get OLT GPIO State"; } }
        public override string Description { get { return "OLT GPIO state"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The array type is inferred from its single converter entry, and a new array is
                // built on each read.
                return new[]{
                    new MessageConverter <GetOltGpioStateRequest,SetOltGpioStateResponse>("To Set OLT GPIO State Response", 0x121, ToSetResponse),
               };
            }
        }
        /// <summary>
        /// Forwards to the request's own conversion, which copies only the purpose.
        /// </summary>
        private static SetOltGpioStateResponse ToSetResponse(GetOltGpioStateRequest source)
        {
            return source.ToSetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new[]{
                    new MessageConverter <GetOltGpioStateResponse,SetOltGpioStateRequest>("To Set OLT GPIO State Request", 0x121, ToSetRequest),
               };
            }
        }
        /// <summary>
        /// Forwards to the response's conversion, which copies both purpose and state.
        /// </summary>
        private static SetOltGpioStateRequest ToSetRequest(GetOltGpioStateResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Purpose first, then State; the response list below uses the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new PurposeIDFieldDescriptor(),
                new StateResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The same purpose that SendResult compares between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new PurposeIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// A get request carries only the purpose to ask about.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new PurposeIDFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                 new PurposeIDFieldDescriptor(),
                 new StateResponseFieldDescriptor(),
            };
        }

        #region Field Declaration
        /// <summary>
        /// Matches the Get and Set requests and responses, in that order.
        /// </summary>
        private class PurposeIDFieldDescriptor : FieldDescriptor<OltGpioPurpose>
        {
            public override string ShortName { get { return "Purpose"; } }
            public override string LongName { get { return "Purpose"; } }
            public override string Description { get { return "Gpio Purpose"; } }

            public override OltGpioPurpose GetValue(object parent)
            {
                // A null parent fails here with ArgumentNullException, so every later check sees a
                // non-null parent.
                if (parent == null) throw new System.ArgumentNullException("parent");
                // IsAssignableFrom also accepts subclasses, and the first match wins; any non-null
                // parent of another type falls through to the ArgumentException.
                if (parent != null && typeof(GetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) return ((GetOltGpioStateRequest)parent).Purpose;
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) return ((GetOltGpioStateResponse)parent).Purpose;
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) return ((SetOltGpioStateRequest)parent).Purpose;
                if (parent != null && typeof(SetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) return ((SetOltGpioStateResponse)parent).Purpose;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type order as GetValue and returns right after the first assignment.
            /// </summary>
            public override void SetValue(object parent, OltGpioPurpose value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) { ((GetOltGpioStateRequest)parent).Purpose = value; return; }
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) { ((GetOltGpioStateResponse)parent).Purpose = value; return; }
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) { ((SetOltGpioStateRequest)parent).Purpose = value; return; }
                if (parent != null && typeof(SetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) { ((SetOltGpioStateResponse)parent).Purpose = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only the Get response and the Set request are matched. Any other parent, a Get request
        /// included, reaches the ArgumentException.
        /// </summary>
        private class StateResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName { get { return "State"; } }
            public override string LongName { get { return "State"; } }
            public override string Description { get { return "GPIO state"; } }

            public override bool GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) return ((GetOltGpioStateResponse)parent).State;
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) return ((SetOltGpioStateRequest)parent).State;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Unlike the read-only rule count in the classification descriptor, this field is
            /// writable on both types it accepts.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType())) { ((GetOltGpioStateResponse)parent).State = value; return; }
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType())) { ((SetOltGpioStateRequest)parent).State = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
}
