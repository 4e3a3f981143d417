/*
 * Describes message 452, the Set counterpart of the 451 descriptor: its request and response
 * types, names and category, and converters that turn each Set object into the matching Get
 * object. The converter helpers only forward to conversion methods on the Set message types. Field
 * access goes through nested descriptors that test an untyped parent against the Get/Set
 * configuration types in turn and read or write Target or Param. Compared with message 451, Param
 * sits on the opposite side here: it is a request field, and the response carries only Target.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetOpticalMonitoringConfigurationDescriptor : MessageDescriptor
    {
        #region Message Properties

        public override Type RequestType { get { return typeof(SetOpticalMonitoringConfigurationRequest); } }
        public override Type ResponseType { get { return typeof(SetOpticalMonitoringConfigurationResponse); } }

        /// <summary>
        /// 452 identifies this Set message; its converters name 451, so each Set object can be
        /// turned into the Get object of the other descriptor.
        /// </summary>
        public override UInt16 MessageID { get { return 452; } }
        public override String ShortName { get { return @"SetOpticalMonitoringConfiguration"; } }
        public override String LongName { get { return @"Set Optical Monitoring Configuration"; } }
        public override String Description { get { return @"Manage OLT optical power monitoring configuration"; } }
        #endregion

        public override ICategory Category { get { return Categories.OltLowLevel; } }

        #region Converters
        /// <summary>
        /// Forwards to the Set request's own ToGetResponse, which builds a Get response from clones
        /// of Target and Param.
        /// </summary>
        private static GetOpticalMonitoringConfigurationResponse ToGetResponse(SetOpticalMonitoringConfigurationRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Forwards to the Set response's ToGetRequest, which copies only Target, since the Get
        /// request has no Param.
        /// </summary>
        private static GetOpticalMonitoringConfigurationRequest ToGetRequest(SetOpticalMonitoringConfigurationResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// A new array is built on each read. It holds one converter from a Set request to a Get
        /// response, tagged with target ID 451.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetOpticalMonitoringConfigurationRequest, GetOpticalMonitoringConfigurationResponse> 
                        (@"To Get Optical Monitoring Configuration Response", 451, ToGetResponse ) };
            }
        }

        /// <summary>
        /// Holds the reverse pairing on the response side: a Set response becomes a Get request,
        /// again tagged 451.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<SetOpticalMonitoringConfigurationResponse, GetOpticalMonitoringConfigurationRequest> 
                        (@"To Get Optical Monitoring Configuration Request", 451, ToGetRequest ) };
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// The full list is Target then Param. New descriptor instances are created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor(),
                            new ParamResponseFieldDescriptor()  };
        }

        /// <summary>
        /// As with message 451, Target is the only identifying field, and SendResult compares it
        /// after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor() };
        }

        /// <summary>
        /// The Set request carries the parameters to apply, so Param is listed here alongside
        /// Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{ 
               new TargetIDFieldDescriptor(), 
               new ParamResponseFieldDescriptor()  };
        }

        /// <summary>
        /// The Set response carries only the target, so Param is absent from this list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor() };
        }

        /// <summary>
        /// Handles Target on all four Get/Set configuration types, so the same field can be read
        /// from either direction of a conversion.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            #region IFieldDescriptor Members

            public override String ShortName { get { return @"Target"; } }
            public override String LongName { get { return @"Target"; } }
            public override String Description { get { return @"Target OLT EPON port"; } }

            #endregion
            #region FieldDescriptor Members

            /// <summary>
            /// Each matching branch returns at once, so the later tests only run for other types. A
            /// null parent throws ArgumentNullException first, and any unlisted type ends in
            /// ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException(@"parent");

                if ((parent != null) && typeof(GetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOpticalMonitoringConfigurationRequest)parent).Target;

                if ((parent != null) && typeof(GetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOpticalMonitoringConfigurationResponse)parent).Target;

                if ((parent != null) && typeof(SetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOpticalMonitoringConfigurationRequest)parent).Target;

                if ((parent != null) && typeof(SetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOpticalMonitoringConfigurationResponse)parent).Target;

                else throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses an else-if chain so that exactly one branch assigns. A null value reaches the
            /// target message's own setter, which on the shown Set types throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, TaggedLabelBase value)
            {
                if (parent == null) throw new ArgumentNullException(@"parent");

                if ((parent != null) && typeof(GetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOpticalMonitoringConfigurationRequest)parent).Target = value;

                else if ((parent != null) && typeof(GetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOpticalMonitoringConfigurationResponse)parent).Target = value;

                else if ((parent != null) && typeof(SetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOpticalMonitoringConfigurationRequest)parent).Target = value;

                else if ((parent != null) && typeof(SetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((SetOpticalMonitoringConfigurationResponse)parent).Target = value;

                else throw new ArgumentException(@"parent was not of correct type for this field");

            }

            #endregion
        }

        /// <summary>
        /// Reads and writes Param only on the Get response and the Set request. A Set response or
        /// Get request has no Param and gets ArgumentException.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OltOpticalMonitoringParams>
        {
            #region IFieldDescriptor Members
            public override String ShortName { get { return @"Param"; } }
            public override String LongName { get { return @"Param"; } }
            public override String Description { get { return @"Optical monitoring parameters"; } }
            #endregion
            #region FieldDescriptor Members
            /// <summary>
            /// The Get response is checked before the Set request, and any other non-null parent
            /// throws ArgumentException.
            /// </summary>
            public override OltOpticalMonitoringParams GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException(@"parent");

                if ((parent != null) && typeof(GetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOpticalMonitoringConfigurationResponse)parent).Param;

                if ((parent != null) && typeof(SetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOpticalMonitoringConfigurationRequest)parent).Param;

                else throw new ArgumentException(@"parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is passed to the Param setter, and on a Set request that setter throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, OltOpticalMonitoringParams value)
            {
                if (parent == null) throw new ArgumentNullException(@"parent");

                if ((parent != null) && typeof(GetOpticalMonitoringConfigurationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOpticalMonitoringConfigurationResponse)parent).Param = value;

                else if ((parent != null) && typeof(SetOpticalMonitoringConfigurationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOpticalMonitoringConfigurationRequest)parent).Param = value;

                else throw new ArgumentException(@"parent was not of correct type for this field");
            }
            #endregion
        }

        #endregion
    }
}
