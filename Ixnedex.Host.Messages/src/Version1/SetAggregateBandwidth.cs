using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Provides elements shared by Get and Set requests.
    /// </summary>
    public class GetAggregateBandwidthRequestBase : PackableNotifyBase, IEquatable<GetAggregateBandwidthRequestBase>
    {
        /// <summary>
        /// Defaults to Upstream in the parameterless constructor, so a freshly created or cloned
        /// message always has a defined direction before unpacking.
        /// </summary>
        private Direction dir;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAggregateBandwidthRequestBase"/> class.
        /// </summary>
        public GetAggregateBandwidthRequestBase()
        {
            dir = Direction.Upstream;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetAggregateBandwidthRequestBase"/> class
        /// with the specified parameters.
        /// </summary>
        public GetAggregateBandwidthRequestBase(Direction dir)
            : this()
        {
            // Goes through the property so that a non-default direction raises a change
            // notification, while Upstream does not because the setter ignores an unchanged value.
            this.Dir = dir;
        }

        /// <summary>
        /// The direction this report is for.
        /// </summary>
        public Direction Dir
        {
            get { return dir; }
            set
            {
                // Skipping unchanged values keeps listeners from seeing a notification when
                // nothing changed, including during unpacking of identical data.
                if (value == Dir) return;
                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        # region IEquatable<GetAggregateBandwidthRequestBase> members

        /// <summary>
        /// Determines whether the specified
        /// <see cref="GetAggregateBandwidthRequestBase"/> object is equal to the current
        /// instance.
        /// </summary>
        public bool Equals(GetAggregateBandwidthRequestBase other)
        {
            if (other == null)
                return false;

            // Only the direction takes part in equality; this base carries no other state.
            return Dir.Equals(other.Dir);
        }

        # endregion

        # region IPackable Members

        /// <summary>
        /// Pack this message.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Direction is sent as a single byte, so its underlying values must fit in 0 to 255
            // for a round trip through Unpack.
            writer.Write((byte)Dir);
        }

        /// <summary>
        /// Unpack this message.
        /// </summary>
        /// <exception cref="MessageUnpackException">If there is trouble reading the
        /// data.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast without range checking, so an unknown value on the wire becomes
                // an undefined Direction rather than an error.
                Dir = (Direction)reader.ReadByte();
            }
            catch (Exception)
            {
                // Any read failure, such as end of stream, is reported under the field name "Dir"
                // and the original exception is dropped.
                throw new MessageUnpackException("Dir");
            }
        }
        # endregion

        # region IByteLength Members

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            // The length must match what Pack writes: one byte for the direction.
            int byteLength = 0;
            // type = byte, raw length = 1
            byteLength += 1;
            return byteLength;
        }

        # endregion
    }

    /// <summary>
    /// Sets the aggregate bandwidth limit. Response message is the same as the request.
    /// </summary>
    public class SetAggregateBandwidthResponse : GetAggregateBandwidthRequestBase, IMessageResponse, ICloneable, IEquatable<SetAggregateBandwidthResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetAggregateBandwidthResponse"/> class.
        /// </summary>
        public SetAggregateBandwidthResponse()
        {
        }

        /// <summary>
        /// Gets the message ID constant that uniquely identifies this type of message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 85; } }

        # region IEquatable<SetAggregateBandwidthResponse> members

        /// <summary>
        /// Determines whether the specified <see cref="SetAggregateBandwidthResponse"/> object is equal to the current instance.
        /// </summary>
        public bool Equals(SetAggregateBandwidthResponse other)
        {
            if (other == null)
                return false;

            // Equality is fully delegated to the base, which compares Dir alone.
            return base.Equals(other);
        }

        # endregion

        #region IPackable Members

        /// <summary>
        /// Pack this message.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack this message.
        /// </summary>
        /// <exception cref="MessageUnpackException">If there is trouble reading the
        /// data.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IByteLength Members

        /// <summary>
        /// Gets the length in bytes.
        /// </summary>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        #endregion

        # region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        public SetAggregateBandwidthResponse Clone()
        {
            // The clone is a new instance with only Dir copied, which is all the state this type
            // holds.
            SetAggregateBandwidthResponse clone = new SetAggregateBandwidthResponse();
            clone.Dir = this.Dir;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        # endregion

        /// <summary>
        /// Convert to Request message.
        /// </summary>
        /// <returns></returns>
        public GetAggregateBandwidthRequest ToGetRequest()
        {
            // The Get request is keyed by direction alone, so copying Dir is enough to ask the
            // device for the current setting after a Set.
            GetAggregateBandwidthRequest target = new GetAggregateBandwidthRequest();
            target.Dir = Dir;
            return target;
        }
    }

    /// <summary>
    /// Describes message 85 for generic display; the Set request pairs with this response, and
    /// converters link it to the Get messages with ID 84.
    /// </summary>
    class SetAggregateBandwidthDescriptor : MessageDescriptor
    {
        public SetAggregateBandwidthDescriptor()
            : base(typeof(SetAggregateBandwidthRequest), typeof(SetAggregateBandwidthResponse),
                    85, "SetAggregateBandwidth", "Set Aggregate Bandwidth", "Manage aggregate bandwidth limit on the entire OLT", Categories.SlaControl)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A Set request can be shown as a Get response (ID 84), since both carry the same
                // bandwidth fields.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAggregateBandwidthRequest,GetAggregateBandwidthResponse>("Get Aggregate Bandwidth Response", 84, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Set response carries only the direction, which is exactly what a Get request
                // needs.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetAggregateBandwidthResponse,GetAggregateBandwidthRequest>("Get Aggregate Bandwidth Request", 84, ToGetRequest)
                };
            }
        }

        static GetAggregateBandwidthResponse ToGetResponse(SetAggregateBandwidthRequest source)
        {
            return source.ToGetResponse();
        }

        static GetAggregateBandwidthRequest ToGetRequest(SetAggregateBandwidthResponse source)
        {
            return source.ToGetRequest();
        }

        # region GetAllFields implementation

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The field list combines the direction key with the bandwidth and burst fields that
            // the Get response defines.
            return new IFieldDescriptor[] { new GetAggregateBandwidth_IDField_DirFieldDescriptor(), new GetAggregateBandwidth_Response_AggBwFieldDescriptor(), new GetAggregateBandwidth_Response_MaxBurstFieldDescriptor() };
        }

        # endregion

        # region GetIDFields implementation

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Direction is the only identifying field, so two messages with the same Dir refer to
            // the same setting.
            return new IFieldDescriptor[] { new GetAggregateBandwidth_IDField_DirFieldDescriptor() };
        }

        # endregion

        # region GetRequestFields implementation

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request sends the key plus the limit values; the response echoes only the key.
            return new IFieldDescriptor[] 
            { 
                new GetAggregateBandwidth_IDField_DirFieldDescriptor(), 
                
                new GetAggregateBandwidth_Response_AggBwFieldDescriptor(), 
                new GetAggregateBandwidth_Response_MaxBurstFieldDescriptor() 
            };
        }

        # endregion

        # region GetResponseFields implementation

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Matches the response class, whose wire content is the direction byte alone.
            return new IFieldDescriptor[] { new GetAggregateBandwidth_IDField_DirFieldDescriptor() };
        }

        # endregion
    }
}
