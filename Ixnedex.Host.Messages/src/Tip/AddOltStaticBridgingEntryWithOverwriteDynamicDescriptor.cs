/*
 * Describes message 699 to the framework, tying the static bridging request and response types to
 * their name, description and the Classification category. Link is declared as an ID field and as
 * a field of both request and response. This matches the request's SendResult, which throws
 * IDFieldMismatchException when a successful reply's Link differs from the Link that was sent.
 * TargetMac is a request field only, and no converters are offered.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region AddOltStaticBridgingEntryWithOverwriteDynamicDescriptor

    internal class AddOltStaticBridgingEntryWithOverwriteDynamicDescriptor : MessageDescriptor
    {
        public AddOltStaticBridgingEntryWithOverwriteDynamicDescriptor()
        : base(typeof(AddOltStaticBridgingEntryWithOverwriteDynamicRequest), typeof(AddOltStaticBridgingEntryWithOverwriteDynamicResponse), 699, "AddOltStaticBridgingEntryWithOverwriteDynamic", "Add OLT Static Bridging Entry With Overwrite Dynamic", "Manage static bridging entry to a link", Categories.Classification)
        {

        }

        #region MessageDescriptor Members
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The converter arrays are empty, so unlike message 343 this request and response
                // map onto no other message.
                return new IMessageConverter[]
                       {
								};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                       {
								};
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Fields are listed in the order Pack writes them: Link, then TargetMac, at 6 bytes
            // each per GetByteLength, for 12 bytes in all.
            return new IFieldDescriptor[]
                   {
					new AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor(), 
					new AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor()
								};
        }
        /// <summary>
        /// Link is the only ID field. A successful response must echo it unchanged, or constructing
        /// SendResult throws.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {
					new AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor()
								};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
					new AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor(), 
					new AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor()
								};
        }
        /// <summary>
        /// The response carries only Link, which is the 6-byte echo checked against the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {
					new AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor()
								};
        }

        #endregion
    }

    #endregion // AddOltStaticBridgingEntryWithOverwriteDynamicDescriptor

    #region Field Descriptors

    #region AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor

    /// <summary>
    /// It takes both the request and response types as type arguments, so it supplies a GetValue
    /// and SetValue pair for each message type.
    /// </summary>
    internal class AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, AddOltStaticBridgingEntryWithOverwriteDynamicRequest, AddOltStaticBridgingEntryWithOverwriteDynamicResponse>
    {
        public AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor() : base("Link", "Link", "Link to add bridging entry to")
        {
        }

        #region FieldDescriptor Members

		public override Utilities.MacAddress GetValue(AddOltStaticBridgingEntryWithOverwriteDynamicRequest parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(AddOltStaticBridgingEntryWithOverwriteDynamicRequest parent, Utilities.MacAddress value)
        {
            // The Link setter first compares the new value with the current one and returns
            // without raising PropertyChanged when they are equal. It then rejects null with
            // ArgumentNullException.
            parent.Link = value;
        }

		public override Utilities.MacAddress GetValue(AddOltStaticBridgingEntryWithOverwriteDynamicResponse parent)
        {
            return parent.Link;
        }
        
        public override void SetValue(AddOltStaticBridgingEntryWithOverwriteDynamicResponse parent, Utilities.MacAddress value)
        {
            // The Link set here on the response is the value SendResult compares with the
            // request's Link.
            parent.Link = value;
        }
        #endregion        
    }

    #endregion // AddOltStaticBridgingEntryWithOverwriteDynamic_IDField_LinkFieldDescriptor


    #region AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor

    /// <summary>
    /// This descriptor takes only the request type, because the response has no TargetMac.
    /// </summary>
    internal class AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress, AddOltStaticBridgingEntryWithOverwriteDynamicRequest>
    {
        public AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor() : base("TargetMac", "Target MAC", "Static bridigng to add")
        {
        }

        #region FieldDescriptor Members

		public override Utilities.MacAddress GetValue(AddOltStaticBridgingEntryWithOverwriteDynamicRequest parent)
        {
            return parent.TargetMac;
        }
        
        public override void SetValue(AddOltStaticBridgingEntryWithOverwriteDynamicRequest parent, Utilities.MacAddress value)
        {
            parent.TargetMac = value;
        }
        #endregion        
    }

    #endregion // AddOltStaticBridgingEntryWithOverwriteDynamic_Request_TargetMacFieldDescriptor

    #endregion // Field Descriptors
}
