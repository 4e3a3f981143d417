using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetTelbezoOnuFecModeResponse : SetTelbezoOnuFecModeRequestBase, IMessageResponse,
        IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezoOnuFecModeResponse>
    {
        public GetTelbezoOnuFecModeResponse() { }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 291; }
        }

        #endregion

        #region IEquatable<GetTelbezoOnuFecModeResponse> Members

        public bool Equals(GetTelbezoOnuFecModeResponse other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        #endregion

        #region Methods

        #region IBytePackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region IPackable Members

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return (length);
        }

        #endregion

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public GetTelbezoOnuFecModeResponse Clone()
        {
            GetTelbezoOnuFecModeResponse result = new GetTelbezoOnuFecModeResponse();
            result.TargetOnu = TargetOnu.Clone();
            result.Mode = Mode;
            return (result);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this response to a request
        /// </summary>
        /// <returns>A new request object</returns>
        public SetTelbezoOnuFecModeRequest ToSetRequest()
        {
            SetTelbezoOnuFecModeRequest result = new SetTelbezoOnuFecModeRequest();
            result.TargetOnu = TargetOnu.Clone();
            result.Mode = Mode;
            return (result);
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.Host.MessageCodeGenerator", "")]
    [MessageDescriptorAttribute]
    internal class GetTelbezoOnuFecModeDescriptor :
        MessageDescriptor
    {
        public GetTelbezoOnuFecModeDescriptor():
            base(typeof(GetTelbezoOnuFecModeRequest), typeof(GetTelbezoOnuFecModeResponse), 291,
                "GetTelbezoOnuFecMode", "Get Telbezo ONU Fec Mode", "Manage current ONU FEC status", Categories.Telbezo)
        { }

        #region Converters

        /// <summary>
        /// The list of converters available for converting this type of request
        /// into another valid request message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoOnuFecModeRequest, SetTelbezoOnuFecModeResponse>(
                        "Set Telbezo ONU Fec Mode Response",
                        290,
                        ToSetResponse)
                    };
            }
        }

        /// <summary>
        /// The list of converters available for converting this type of response
        /// into another valid response message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoOnuFecModeResponse, SetTelbezoOnuFecModeRequest>(
                        "Set Telbezo ONU Fec Mode Request",
                        290,
                        ToSetRequest)
                    };
            }
        }

        #region Converter Methods

        private static SetTelbezoOnuFecModeResponse ToSetResponse(GetTelbezoOnuFecModeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezoOnuFecModeRequest ToSetRequest(GetTelbezoOnuFecModeResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion

        #endregion

        #region Fields

        /// <summary>
        /// Gets all of the field descriptors in this message type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezoOnuFecMode_Request_ModeFieldDescriptor()
			};
        }

        /// <summary>
        /// Gets field descriptors for the ID fields in a request of this type.
        /// </summary>
        /// <returns>A collection of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor(),
			};
        }

        /// <summary>
        /// Gets field descriptors for the requested (non-ID) fields in a request of this type.
        /// </summary>
        /// <returns>A collection of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor(),
			};
        }

        /// <summary>
        /// Gets field descriptors for the fields in a response of this type.
        /// </summary>
        /// <returns>A collection of field descriptors</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new SetTelbezoOnuFecMode_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezoOnuFecMode_Request_ModeFieldDescriptor()
			};
        }

        #endregion
    }
}
