using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 72 for generic tooling. It holds display names, a category, converters to
    /// the set message (73), and the field lists grouped by role.
    /// </summary>
    internal class GetOltGpioDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a message descriptor for <see cref="GetOltGpioRequest"/> and <see cref="GetOltGpioResponse"/>.
        /// </summary>
        public GetOltGpioDescriptor()
            : base(typeof(GetOltGpioRequest), typeof(GetOltGpioResponse), (ushort)(72), "GetOltGpio", "Get OLT GPIO", "OLT GPIO Legacy", Categories.OltLowLevel)
        {
        }

        #region MessageDescriptionBase Overloaded Properties
        /// <summary>
        /// Collection of message converters for transforming the request into a response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A fresh array is built on each read, so callers can never share or change a
                // cached list.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltGpioRequest, SetOltGpioResponse>("Set OLT GPIO Response", 73, ToSetResponse), 
                };
            }
        }

        /// <summary>
        /// Collection of message converters for transforming the response into another request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // This converter turns a read result into a set request carrying the same values.
                // The number 73 is the ID of the set message it produces.
                return new IMessageConverter[] { 
                    new MessageConverter<GetOltGpioResponse, SetOltGpioRequest>("Set OLT GPIO Request", 73, ToSetRequest), 
                };
            }
        }

        private static SetOltGpioResponse ToSetResponse(GetOltGpioRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetOltGpioRequest ToSetRequest(GetOltGpioResponse source)
        {
            return source.ToSetRequest();
        }
        #endregion

        #region MessageDescriptor Overloaded Methods
        /// <summary>
        /// Returns all fields.
        /// </summary>
        /// <returns>An enumerator over all fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The field order here is the order the fields are listed. PinIdx comes first as the
            // ID field, followed by the response-only data fields.
            return new IFieldDescriptor[] { 
                    new GetOltGpio_IDField_PinIdxFieldDescriptor(), 
                    new GetOltGpio_Response_DirFieldDescriptor(), 
                    new GetOltGpio_Response_ValFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only id fields.
        /// </summary>
        /// <returns>An enumerator over all id fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { 
                    new GetOltGpio_IDField_PinIdxFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only request fields.
        /// </summary>
        /// <returns>An enumerator over the request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries only the pin index. Direction and value are returned only by the
            // response.
            return new IFieldDescriptor[] { 
                    new GetOltGpio_IDField_PinIdxFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns only response fields.
        /// </summary>
        /// <returns>An enumerator over the response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response repeats the ID field, PinIdx, alongside the data it returns.
            return new IFieldDescriptor[] { 
                    new GetOltGpio_IDField_PinIdxFieldDescriptor(), 
                    new GetOltGpio_Response_DirFieldDescriptor(), 
                    new GetOltGpio_Response_ValFieldDescriptor()
                };
        }
        #endregion
    }

    /// <summary>
    /// The pin index is an ID field, so it exists on both the request and the response base.
    /// Because of this, the descriptor gives a getter and a setter for each of the two parent
    /// types.
    /// </summary>
    internal class GetOltGpio_IDField_PinIdxFieldDescriptor : FieldDescriptor<byte, GetOltGpioRequestBase, GetOltGpioResponseBase>
    {
        #region PinIdx Property, IDField
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltGpio_IDField_PinIdxFieldDescriptor()
            : base("PinIdx", "Pin Idx", "Gpio Purpose")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The request containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override byte GetValue(GetOltGpioRequestBase parent)
        {
            return parent.PinIdx;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The request containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltGpioRequestBase parent, byte value)
        {
            parent.PinIdx = value;
        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override byte GetValue(GetOltGpioResponseBase parent)
        {
            return parent.PinIdx;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltGpioResponseBase parent, byte value)
        {
            parent.PinIdx = value;
        }
        #endregion
    }

    /// <summary>
    /// Direction exists only on the response base, so this descriptor names a single parent type.
    /// </summary>
    internal class GetOltGpio_Response_DirFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir, GetOltGpioResponseBase>
    {
        #region Dir Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltGpio_Response_DirFieldDescriptor()
            : base("Dir", "Dir", "GPIO direction")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir GetValue(GetOltGpioResponseBase parent)
        {
            return parent.Dir;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltGpioResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.OltLegacyGpioDir value)
        {
            parent.Dir = value;
        }
        #endregion
    }

    /// <summary>
    /// Value exists only on the response base, so this descriptor names a single parent type.
    /// </summary>
    internal class GetOltGpio_Response_ValFieldDescriptor : FieldDescriptor<Boolean, GetOltGpioResponseBase>
    {
        #region Val Property, DataFields
        /// <summary>
        /// Constructs a FieldDescriptor with the specified arguments.
        /// </summary>
        public GetOltGpio_Response_ValFieldDescriptor()
            : base("Val", "Val", "GPIO value")
        {

        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <returns>Returns the value of the field.</returns>
        public override Boolean GetValue(GetOltGpioResponseBase parent)
        {
            return parent.Val;
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The response containing the field.</param>
        /// <param name="value">The value to apply.</param>
        public override void SetValue(GetOltGpioResponseBase parent, Boolean value)
        {
            parent.Val = value;
        }
        #endregion
    }
}
