/*
 * Describes message 451 to the message framework: which request and response types it pairs, its
 * names and category, how each side converts into the matching message-452 object, and which
 * fields exist on which side. The converter properties wrap static helpers that hand the work
 * straight to conversion methods on the message objects, so the descriptor keeps no state of its
 * own. Field access goes through two nested descriptors. Each takes an untyped parent, tests it
 * against the Get/Set configuration message types in turn, and reads or writes the matching
 * property. Target is the identifying field, and Param appears only on the response side.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOpticalMonitoringConfigurationDescriptor : MessageDescriptor
    {
        #region Message Properties

        public override Type RequestType { get { return typeof(GetOpticalMonitoringConfigurationRequest); } }
        public override Type ResponseType { get { return typeof(GetOpticalMonitoringConfigurationResponse); } }

        /// <summary>
        /// 451 identifies this Get message; the converters below name 452, the ID the Set
        /// configuration descriptor reports, so the two descriptors point at each other.
        /// </summary>
        public override UInt16 MessageID { get { return 451; } }
        public override String ShortName { get { return @"GetOpticalMonitoringConfiguration"; } }
        public override String LongName { get { return @"Get Optical Monitoring Configuration"; } }
        public override String Description { get { return @"Manage OLT optical power monitoring configuration"; } }
        #endregion

        public override ICategory Category { get { return Categories.OltLowLevel; } }

        #region Converters
        /// <summary>
        /// Request-side helper that only hands the Get request to its own ToSetResponse, so any
        /// copying rules live on the request type.
        /// </summary>
        private static SetOpticalMonitoringConfigurationResponse ToSetResponse(GetOpticalMonitoringConfigurationRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Response-side helper that hands the Get response to its own ToSetRequest, matching the
        /// delegate shape MessageConverter expects.
        /// </summary>
        private static SetOpticalMonitoringConfigurationRequest ToSetRequest(GetOpticalMonitoringConfigurationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Each read builds a new one-element array. Its converter turns a Get request into a Set
        /// response and is tagged with target ID 452, so it pairs with the Set descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetOpticalMonitoringConfigurationRequest, SetOpticalMonitoringConfigurationResponse> 
                        (@"To Set Optical Monitoring Configuration Response", 452, ToSetResponse ) };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters for the other side: a Get response becomes a Set request,
        /// again tagged 452.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetOpticalMonitoringConfigurationResponse, SetOpticalMonitoringConfigurationRequest> 
                        (@"To Set Optical Monitoring Configuration Request", 452, ToSetRequest ) };
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// Lists Target first and then Param. Each call creates fresh descriptor objects, so two
        /// calls never return the same instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor(),
                            new ParamResponseFieldDescriptor()  };
        }

        /// <summary>
        /// Target is the only identifying field, and it is the value SendResult constructors
        /// compare between request and response after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor() };
        }

        /// <summary>
        /// The Get request carries only the target, so Param is left out of the request list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{ 
                            new TargetIDFieldDescriptor() };
        }

        /// <summary>
        /// The response carries both the target and the monitoring parameters, in the same order as
        /// GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{ 
               new TargetIDFieldDescriptor(), 
               new ParamResponseFieldDescriptor()  };
        }

        /// <summary>
        /// Reads and writes Target on any of the four Get/Set configuration request or response
        /// types, so one descriptor serves whichever of them the framework passes in.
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
            /// Types are tested in this order: Get request, Get response, Set request, Set
            /// response. The first one the parent's type is assignable to returns its Target. A
            /// null parent throws ArgumentNullException before any test, and any other type, for
            /// example a string, falls through to ArgumentException.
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
            /// Uses the same type dispatch as GetValue, with else-if so that only one branch
            /// assigns. The value goes through each message's Target setter, and on the shown Set
            /// types that setter throws ArgumentNullException for null.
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
        /// Handles Param only on the two types that carry it, the Get response and the Set request.
        /// Passing a Get request or a Set response throws ArgumentException.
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
            /// The Get response is tested before the Set request, and no other type reaches a
            /// return.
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
            /// On a Set request the assignment goes through its Param setter, which throws
            /// ArgumentNullException for a null value.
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
