using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Sets the ONU Port VLAN configuration.
    /// </summary>
    public class SetTelbezoOnuPortVlanResponse : GetTelbezoOnuPortVlanRequestBase, IMessageResponse, IEquatable<SetTelbezoOnuPortVlanResponse>
    {
        /// <summary>
        /// Explicit interface member, so the ID is seen only through IMessagePart. It must stay
        /// equal to the 273 passed to SetTelbezoOnuPortVlanDescriptor below.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 273; }
        }

        #region public SetTelbezoOnuPortVlanResponse()
        /// <summary>
        /// Initializes a new instance of the SetTelbezoOnuPortVlanResponse class.
        /// </summary>
        public SetTelbezoOnuPortVlanResponse()
        {
        }
        #endregion

        #region public bool Equals(SetTelbezoOnuPortVlanResponse other)
        /// <summary>
        /// Tests if two instances of SetTelbezoOnuPortVlanResponse are equal.
        /// </summary>
        /// <param name="other">the instance to compare against this instance</param>
        /// <returns>true if the two instances are equal</returns>
        public bool Equals(SetTelbezoOnuPortVlanResponse other)
        {
            // The cast to object makes this a reference null check, so no == overload is involved.
            if ((object)other == null) 
                return false;

            // This type adds no fields of its own, so equality is decided entirely by the base
            // class.
            return base.Equals(other);
        }
        #endregion

        #region public override void Pack(BinaryWriter writer)
        /// <summary>
        /// Write a SetTelbezoOnuPortVlanResponse to a binary writer.
        /// </summary>
        /// <param name="writer">binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is the base layout unchanged. Pack, Unpack and GetByteLength must stay
            // in step with the base.
            base.Pack(writer);
        }
        #endregion

        #region public override void Unpack(BinaryReader reader)
        /// <summary>
        /// Read a SetTelbezoOnuPortVlanResponse from a binary reader.
        /// </summary>
        /// <param name="reader">the binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region public override int GetByteLength()
        /// <summary>
        /// Get the byte length of a SetTelbezoOnuPortVlanResponse.
        /// </summary>
        /// <returns>the byte length</returns>
        public override int GetByteLength()
        {
            // No extra bytes beyond the base, so the length is exactly the base length.
            int bytelength = base.GetByteLength();

            return bytelength;
        }
        #endregion

        #region public SetTelbezoOnuPortVlanResponse Clone()
        /// <summary>
        /// Make a complete copy of the current instance.
        /// </summary>
        /// <returns>a new SetTelbezoOnuPortVlanResponse instance that is a copy of this instance</returns>
        public new SetTelbezoOnuPortVlanResponse Clone()
        {
            // Only TargetPort is copied. If a field is ever added to this class or its base, it
            // must be added here too, or clones will silently lose it.
            SetTelbezoOnuPortVlanResponse retval = new SetTelbezoOnuPortVlanResponse();

            // Cloning TargetPort keeps the copy independent of this instance's port object.
            retval.TargetPort = TargetPort.Clone();

            return retval;
        }
        #endregion
        #region object ICloneable.Clone()
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region public GetTelbezoOnuPortVlanRequest ToGetRequest()
        /// <summary>
        /// Convert to the analogous IGetRequest type.
        /// </summary>
        /// <returns>the analogous IGetRequest instance</returns>
        public GetTelbezoOnuPortVlanRequest ToGetRequest()
        {
            // Builds the Get request that reads back the same port. It carries only the ID field,
            // which is why only TargetPort is copied.
            GetTelbezoOnuPortVlanRequest retval = new GetTelbezoOnuPortVlanRequest();

            retval.TargetPort = TargetPort.Clone();

            return retval;
        }
        #endregion
    }

    /// <summary>
    /// Ties the Set request and response types to message ID 273 and describes their fields for
    /// generic tools.
    /// </summary>
    internal class SetTelbezoOnuPortVlanDescriptor : MessageDescriptor
    {
        public SetTelbezoOnuPortVlanDescriptor()
            : base(typeof(SetTelbezoOnuPortVlanRequest), typeof(SetTelbezoOnuPortVlanResponse), 273, "SetTelbezoOnuPortVlan", "Set Telbezo ONU Port Vlan", "Manage ONU port VLAN configuration", Categories.Telbezo)
        {
        }
        #region public override IEnumerable<IMessageConverter> RequestConverters
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                // A Set request can be turned into the Get response (ID 272) that it would
                // produce, so a reply can be predicted or compared.
                return new IMessageConverter[1]
                {
                    new MessageConverter<SetTelbezoOnuPortVlanRequest, GetTelbezoOnuPortVlanResponse>("Get Telbezo ONU Port Vlan Response", 272, new MessagePartConverter<SetTelbezoOnuPortVlanRequest, GetTelbezoOnuPortVlanResponse>(ToGetResponse))
                }; 
            }
        }
        private static GetTelbezoOnuPortVlanResponse ToGetResponse(SetTelbezoOnuPortVlanRequest source)
        {
            return source.ToGetResponse();
        }
        #endregion
        #region public override IEnumerable<IMessageConverter> ResponseConverters
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                // The Set response maps to the Get request (ID 272) that reads back the same port.
                return new IMessageConverter[1]
                {
                    new MessageConverter<SetTelbezoOnuPortVlanResponse, GetTelbezoOnuPortVlanRequest>("Get Telbezo ONU Port Vlan Request", 272, new MessagePartConverter<SetTelbezoOnuPortVlanResponse, GetTelbezoOnuPortVlanRequest>(ToGetRequest))
                }; 
            }
        }
        private static GetTelbezoOnuPortVlanRequest ToGetRequest(SetTelbezoOnuPortVlanResponse source)
        {
            return source.ToGetRequest();
        }
        #endregion
        #region public override IEnumerable<IFieldDescriptor> GetAllFields()
        /// <summary>
        /// Gets the field descriptors for fields included in requests and responses.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor()
            };
        }
        #endregion
        #region public override IEnumerable<IFieldDescriptor> GetIDFields()
        /// <summary>
        /// Gets the field descriptors for ID fields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor()
            };
        }
        #endregion
        #region public override IEnumerable<IFieldDescriptor> GetRequestFields()
        /// <summary>
        /// Gets the field descriptors for request specific fields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request carries both the port ID and the Config payload.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoOnuPortVlan_Response_ConfigFieldDescriptor()
            };
        }
        #endregion
        #region public override IEnumerable<IFieldDescriptor> GetResponseFields()
        /// <summary>
        /// Gets the field descriptors for response specific fields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes only the port ID and carries no Config. This must agree with
            // SetTelbezoOnuPortVlanResponse, which has no other fields.
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuPortVlan_IDField_TargetPortFieldDescriptor()
            };
        }
        #endregion
    } //SetTelbezoOnuPortVlanDescriptor class
}
