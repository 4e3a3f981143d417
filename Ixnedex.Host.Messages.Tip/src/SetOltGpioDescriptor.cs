/*
 * Describes the SetOltGpio message, ID 0x0049, to the message framework: its request and response
 * types, display names, category, converters and fields. The converters turn a SetOltGpio request
 * into a GetOltGpio response, and a SetOltGpio response into a GetOltGpio request, both tagged
 * with message ID 0x0048. Three nested field descriptors read and write PinIdx, Dir and Val on
 * messages passed in as object, choosing the concrete type through a chain of type tests. PinIdx
 * is accepted on both Get and Set messages in either direction, so the same descriptor also works
 * on converted messages; Dir and Val are accepted only on GetOltGpioResponse and
 * SetOltGpioRequest.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Descriptor for the SetOltGpio message (Command ID: 0x49).</summary>
    internal sealed class SetOltGpioDescriptor : MessageDescriptor
    {
        /// <inheritdoc />
        public override Type RequestType => typeof(SetOltGpioRequest);

        /// <inheritdoc />
        public override Type ResponseType => typeof(SetOltGpioResponse);

        /// <inheritdoc />
        public override ushort MessageID => 0x0049;

        /// <inheritdoc />
        public override string ShortName => "SetOltGpio";

        /// <inheritdoc />
        public override string LongName => "Set OLT GPIO";

        /// <inheritdoc />
        public override string Description => @"OLT GPIO Legacy";

        /// <inheritdoc />
        public override ICategory Category => Categories.OltLowLevel;

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> RequestConverters => new IMessageConverter[] { new MessageConverter<SetOltGpioRequest, GetOltGpioResponse>("To Get OLT GPIO Response", 0x0048, ToGetResponse)};

        /// <inheritdoc />
        public override IEnumerable<IMessageConverter> ResponseConverters => new IMessageConverter[] { new MessageConverter<SetOltGpioResponse, GetOltGpioRequest>("To Get OLT GPIO Request", 0x0048, ToGetRequest)};

        /// <summary>
        /// Converter callback for RequestConverters. The request's own ToGetResponse does the
        /// conversion, so this method only fits it to the delegate that MessageConverter expects.
        /// </summary>
        private static GetOltGpioResponse ToGetResponse(SetOltGpioRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converter callback for ResponseConverters, which hands the work to the response's
        /// ToGetRequest.
        /// </summary>
        private static GetOltGpioRequest ToGetRequest(SetOltGpioResponse source)
        {
            return source.ToGetRequest();
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Each call builds new descriptor instances in a fixed order: PinIdx, Dir, Val.
            return new IFieldDescriptor[]
                       {
                           new PinIdxIDFieldDescriptor(), 
                           new DirResponseFieldDescriptor(), 
                           new ValResponseFieldDescriptor(), 
                       };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only PinIdx is listed as an ID field, and it is also the only field that
            // GetResponseFields lists.
            return new IFieldDescriptor[]
            {
                new PinIdxIDFieldDescriptor(), 
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries all three fields, so this list matches GetAllFields.
            return new IFieldDescriptor[]
            {
                new PinIdxIDFieldDescriptor(), 
                new DirResponseFieldDescriptor(), 
                new ValResponseFieldDescriptor(), 
            };
        }

        /// <inheritdoc />
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response lists only PinIdx; Dir and Val are not part of it.
            return new IFieldDescriptor[]
            {
                new PinIdxIDFieldDescriptor(), 
            };
        }

        /// <summary>Provides access to the PinIdx field of the SetOltGpio message.</summary>
        private class PinIdxIDFieldDescriptor : FieldDescriptor<byte>
        {
            /// <inheritdoc />
            public override string ShortName => "PinIdx";

            /// <inheritdoc />
            public override string LongName => "Pin Idx";

            /// <inheritdoc />
            public override string Description => "Gpio Purpose";

            /// <inheritdoc />
            public override byte GetValue(object parent)
            {
                // A null parent fails before any type test, so callers get ArgumentNullException
                // rather than the ArgumentException at the end.
                if (parent == null) throw new ArgumentNullException("parent");

                // The tests run in order and return on the first match. PinIdx can be read from
                // any of the four Get/Set request and response types, so a message produced by a
                // converter can be read with this same descriptor.
                if (parent is GetOltGpioRequest)
                    return ((GetOltGpioRequest)parent).PinIdx;
                if (parent is GetOltGpioResponse)
                    return ((GetOltGpioResponse)parent).PinIdx;
                if (parent is SetOltGpioRequest)
                    return ((SetOltGpioRequest)parent).PinIdx;
                if (parent is SetOltGpioResponse)
                    return ((SetOltGpioResponse)parent).PinIdx;
                // Any other message type ends here, including a message of an unrelated kind.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, byte value)
            {
                // Mirrors GetValue: null is checked first, then the same four types. Each branch
                // writes and returns at once, so only one assignment happens.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOltGpioRequest)
                {
                    ((GetOltGpioRequest)parent).PinIdx = value;
                    return;
                }
                if (parent is GetOltGpioResponse)
                {
                    ((GetOltGpioResponse)parent).PinIdx = value;
                    return;
                }
                if (parent is SetOltGpioRequest)
                {
                    ((SetOltGpioRequest)parent).PinIdx = value;
                    return;
                }
                if (parent is SetOltGpioResponse)
                {
                    ((SetOltGpioResponse)parent).PinIdx = value;
                    return;
                }
                // Reached only when parent is none of the four types; nothing is written.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>Provides access to the Dir field of the SetOltGpio message.</summary>
        private class DirResponseFieldDescriptor : FieldDescriptor<OltLegacyGpioDir>
        {
            /// <inheritdoc />
            public override string ShortName => "Dir";

            /// <inheritdoc />
            public override string LongName => "Dir";

            /// <inheritdoc />
            public override string Description => "GPIO direction";

            /// <inheritdoc />
            public override OltLegacyGpioDir GetValue(object parent)
            {
                // Dir can be read only on GetOltGpioResponse and SetOltGpioRequest. Passing a
                // SetOltGpioResponse, for example, falls through to ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOltGpioResponse)
                    return ((GetOltGpioResponse)parent).Dir;
                if (parent is SetOltGpioRequest)
                    return ((SetOltGpioRequest)parent).Dir;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, OltLegacyGpioDir value)
            {
                // The setter accepts the same two types as the getter, so any value that can be
                // read can also be written back.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOltGpioResponse)
                {
                    ((GetOltGpioResponse)parent).Dir = value;
                    return;
                }
                if (parent is SetOltGpioRequest)
                {
                    ((SetOltGpioRequest)parent).Dir = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>Provides access to the Val field of the SetOltGpio message.</summary>
        private class ValResponseFieldDescriptor : FieldDescriptor<bool>
        {
            /// <inheritdoc />
            public override string ShortName => "Val";

            /// <inheritdoc />
            public override string LongName => "Val";

            /// <inheritdoc />
            public override string Description => "GPIO value";

            /// <inheritdoc />
            public override bool GetValue(object parent)
            {
                // Val follows the same rule as Dir: only GetOltGpioResponse and SetOltGpioRequest
                // are accepted, and a null parent fails first.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOltGpioResponse)
                    return ((GetOltGpioResponse)parent).Val;
                if (parent is SetOltGpioRequest)
                    return ((SetOltGpioRequest)parent).Val;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <inheritdoc />
            public override void SetValue(object parent, bool value)
            {
                // Writes Val on the first matching type and returns. For any other type nothing
                // changes and ArgumentException is thrown.
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is GetOltGpioResponse)
                {
                    ((GetOltGpioResponse)parent).Val = value;
                    return;
                }
                if (parent is SetOltGpioRequest)
                {
                    ((SetOltGpioRequest)parent).Val = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
