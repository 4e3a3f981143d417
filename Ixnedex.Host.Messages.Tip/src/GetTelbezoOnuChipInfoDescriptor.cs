/*
 * Describes message 234 for code that handles messages generically. It names the request and
 * response types and gives display names, the Telbezo category and empty converter lists. It also
 * supplies field accessors that read and write values on message instances, choosing by runtime
 * type. The ONU MAC accessor works on both the request and the response and is the only ID field;
 * the Param accessor works only on the response. Every Get*Fields call builds new accessor
 * instances.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor

    internal sealed class GetTelbezoOnuChipInfoDescriptor : MessageDescriptor
    {
        #region field class(es)

        /// <summary>
        /// Accessor for the ONU MAC, which both message types carry. It checks the request type
        /// first, then the response type.
        /// </summary>
        private sealed class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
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
                get { return @"Target ONU MAC address"; }
            }
            /// <summary>
            /// A null parent throws ArgumentNullException. Any object that is neither a
            /// GetTelbezoOnuChipInfoRequest nor a GetTelbezoOnuChipInfoResponse, or a subtype of
            /// either, throws ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuChipInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuChipInfoRequest)parent).OnuMac;
                }
                if ((parent != null) && typeof(GetTelbezoOnuChipInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuChipInfoResponse)parent).OnuMac;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Dispatches the same way as GetValue. The value is handed to the OnuMac property as
            /// is, so whatever that setter enforces applies here too.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuChipInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuChipInfoRequest)parent).OnuMac = value;
                }
                else
                {
                    if ((parent != null) && typeof(GetTelbezoOnuChipInfoResponse).IsAssignableFrom(parent.GetType()))
                    {
                        ((GetTelbezoOnuChipInfoResponse)parent).OnuMac = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }

        /// <summary>
        /// Accessor for the chipset ID parameters, which only the response type is matched for.
        /// Passing a request throws ArgumentException.
        /// </summary>
        private sealed class ParamResponseFieldDescriptor : FieldDescriptor<TelbezoOnuChipsetIdParams>
        {
            public override string ShortName
            {
                get { return "Param"; }
            }
            public override string LongName
            {
                get { return "Param"; }
            }
            public override string Description
            {
                get { return @"Chipset ID parameters"; }
            }
            /// <summary>
            /// Null throws ArgumentNullException; any type other than the response throws
            /// ArgumentException.
            /// </summary>
            public override TelbezoOnuChipsetIdParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuChipInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuChipInfoResponse)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, TelbezoOnuChipsetIdParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuChipInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuChipInfoResponse)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        #endregion

        #region properties

        public override Type RequestType { get { return typeof(GetTelbezoOnuChipInfoRequest); } }
        public override Type ResponseType { get { return typeof(GetTelbezoOnuChipInfoResponse); } }
        public override UInt16 MessageID { get { return 234; } }
        public override string ShortName { get { return "GetTelbezoOnuChipInfo"; } }
        public override string LongName { get { return @"TELBEZO Get ONU Chip Info"; } }
        public override string Description { get { return @"Get ONU TELBEZO chipset ID"; } }
        public override ICategory Category { get { return Categories.Telbezo; } }
        /// <summary>
        /// Empty arrays: no conversions to other messages are offered in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        #endregion

        #region methods

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new ParamResponseFieldDescriptor() };
        }
        /// <summary>
        /// The ONU MAC is the only ID field and also the only request field, since only it is
        /// matched for the request type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() };
        }
        /// <summary>
        /// Lists the ID field first, then Param, the same as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new ParamResponseFieldDescriptor() };
        }

        #endregion
    }

    #endregion
}
