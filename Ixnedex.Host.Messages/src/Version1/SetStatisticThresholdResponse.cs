using System;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// SetStatisticThresholdResponse Message Response
    /// </summary>
	public class SetStatisticThresholdResponse : GetStatisticThresholdResponseBase, IMessageResponse, IEquatable<SetStatisticThresholdResponse>
    {

        /// <summary>
        /// Constructs a new SetStatisticThresholdResponse Message
        /// </summary>
        public SetStatisticThresholdResponse()
        {
        }

        // Sets the message ID field for the response to "SetStatisticThreshold"
        ushort IMessagePart.MessageID { get { return 65; } }

        /// <summary>
        /// Indicates if the contents of this SetStatisticThresholdResponse are equivalent to those of another
        /// </summary>
        /// <param name="other">Another SetStatisticThresholdResponse object to compare this SetStatisticThresholdResponse to</param>
        /// <returns>Returns true if the contents of this SetStatisticThresholdResponse are equivalent to those of another SetStatisticThresholdResponse</returns>
		public bool Equals(SetStatisticThresholdResponse other)
        {
            // A null other is never equal; otherwise only base fields are compared.
            if ((object)other == null)
                return false;

            return base.Equals(other);
        }

        // Packs this message into a binary format suitable for transporting to an OLT
		public override void Pack(BinaryWriter writer)
        {
            // The response shares the get response layout, so all packing is delegated.
            base.Pack(writer);
        }

        // Unpacks this message from a binary format suitable for transporting to an OLT
        // Since messages are the final part of a packet, a goal of this method is to read everything
  		public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        // Provides the amount of bytes this message will consume when formatted for Tabula.
        //
        // WARNING: If a field's length cannot be determined from its datum, it will be unpacked
        //          This means if field elements don't have static byte lengths, you can receive unexpected behavior if not all array elements are present
		public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Creates a deep copy of this SetStatisticThresholdResponse
        /// </summary>
        /// <returns>A deep copy of this SetStatisticThresholdResponse</returns>
		public SetStatisticThresholdResponse Clone()
        {
            SetStatisticThresholdResponse clone = new SetStatisticThresholdResponse();
            // Thresh is cloned so changes to the copy do not reach this response.
            clone.Target = Target;
            clone.Dir = Dir;
            clone.Stat = Stat;
            clone.Thresh = Thresh.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the SetStatisticThresholdResponse to its get response counterpart
        /// </summary>
        /// <returns>A GetStatisticThresholdResponse holding a deep copy of this SetStatisticThresholdResponse's fields</returns>
        public Version1.GetStatisticThresholdResponse ToGetResponse()
        {
            // Lets a retrieved set response be treated as a get response with the same fields.
            Version1.GetStatisticThresholdResponse clone = new Version1.GetStatisticThresholdResponse();
            clone.Target = Target;
            clone.Dir = Dir;
            clone.Stat = Stat;
            clone.Thresh = Thresh.Clone();
            return clone;

        }
    }

    /// <summary>
    /// Descriptive object for the SetStatisticThreshold message
    /// </summary>
    internal class SetStatisticThresholdDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Constructs a new descriptor object for the SetStatisticThreshold message
        /// </summary>
        public SetStatisticThresholdDescriptor()
            : base(typeof(SetStatisticThresholdRequest), typeof(SetStatisticThresholdResponse), 65, "SetStatisticThreshold", "Set Statistic Threshold", "Statistic alarm thresholds", Categories.Alarms)
        {
        }

        #region Convertible Messages
        /// <summary>
        /// Obtains descriptive objects for message converters from SetStatisticThreshold to another message type
        /// For example a SetStatisticThreshold message could be sent to a target to see if it exists, or to a database to store it's information.
        /// **This is blindly assuming that the target supports retrieving**
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            // Converter keyed to message 64, the get counterpart of this message 65.
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetStatisticThresholdRequest, GetStatisticThresholdRequest>("Get Statistic Threshold Request", 64, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Obtains descriptive objects for message converters from a retrieved SetStatisticThreshold to another message type
        /// For example this could be used to take a retrieved version and put it a database.
        /// **This is blindly assuming that the target supports retrieving**
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetStatisticThresholdResponse, GetStatisticThresholdResponse>("Get Statistic Threshold Response", 64, ToGetResponse),
                };
            }
        }

        /// <summary>
        /// Static wrappers give the converters a delegate over the instance conversion methods.
        /// </summary>
        private static Version1.GetStatisticThresholdRequest ToGetRequest(SetStatisticThresholdRequest source) { return source.ToGetRequest(); }
        private static Version1.GetStatisticThresholdResponse ToGetResponse(SetStatisticThresholdResponse source) { return source.ToGetResponse(); }

        #endregion

        #region Message Fields

        /// <summary>
        /// Retrieves the field descriptor objects for every field in SetStatisticThreshold
        /// </summary>
        /// <returns>All field descriptor objects for SetStatisticThreshold</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Both request and response threshold descriptors are listed, since the two directions
            // carry their own Thresh field.
            return new IFieldDescriptor[]
            {
                new GetStatisticThreshold_IDField_TargetFieldDescriptor(),

                new GetStatisticThreshold_IDField_DirFieldDescriptor(),

                new GetStatisticThreshold_IDField_StatFieldDescriptor(),

                new GetStatisticThreshold_Request_ThreshFieldDescriptor(),

                new GetStatisticThreshold_Response_ThreshFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the ID for SetStatisticThreshold
        /// </summary>
        /// <returns>All field descriptor objects for SetStatisticThreshold which belong to the ID</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // These three ID fields must match the ones SendResult compares.
            return new IFieldDescriptor[]
            {
                new GetStatisticThreshold_IDField_TargetFieldDescriptor(),

                new GetStatisticThreshold_IDField_DirFieldDescriptor(),

                new GetStatisticThreshold_IDField_StatFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the Request for SetStatisticThreshold
        /// </summary>
        /// <returns>All field descriptor objects for SetStatisticThreshold which belong to the Request</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetStatisticThreshold_IDField_TargetFieldDescriptor(),

                new GetStatisticThreshold_IDField_DirFieldDescriptor(),

                new GetStatisticThreshold_IDField_StatFieldDescriptor(),

                new GetStatisticThreshold_Request_ThreshFieldDescriptor(),

            };
        }

        /// <summary>
        /// Retrieves the field descriptor objects for every field in the Response for SetStatisticThreshold
        /// </summary>
        /// <returns>All field descriptor objects for SetStatisticThreshold which belong to the Response</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetStatisticThreshold_IDField_TargetFieldDescriptor(),

                new GetStatisticThreshold_IDField_DirFieldDescriptor(),

                new GetStatisticThreshold_IDField_StatFieldDescriptor(),

                new GetStatisticThreshold_Response_ThreshFieldDescriptor(),

            };
        }


        #endregion
    }
}
