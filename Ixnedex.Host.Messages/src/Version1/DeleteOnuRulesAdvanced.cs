using System;
using System.Collections.Generic;
using System.IO;
#if !SILVERLIGHT
#endif
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Enumerations;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class DeleteOnuRulesAdvancedResponse : GetOnuRulesAdvancedRequestBase, IMessageResponse, ICloneable, IEquatable<DeleteOnuRulesAdvancedResponse>
    {
        public DeleteOnuRulesAdvancedResponse() : base() { }

        #region IMessagePart members

        UInt16 IMessagePart.MessageID { get { return 184; } }

        #endregion

        #region Equatable

        public bool Equals(DeleteOnuRulesAdvancedResponse other)
        {
            if ((Object)other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region Packable

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength

        public override Int32 GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();
            return length;
        }

        #endregion

        /// <summary>
        /// Creates a clone.
        /// </summary>
        /// <returns>The clone.</returns>
        public new DeleteOnuRulesAdvancedResponse Clone()
        {
            DeleteOnuRulesAdvancedResponse clone = new DeleteOnuRulesAdvancedResponse();
            clone.OnuPort = this.OnuPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        // ------ Converter Methods ------

        /// <summary>
        /// Converts the "Delete ONU Rules Advanced" response to the "Get ONU Rules Advanced" request
        /// </summary>
        /// <returns>The result of the conversion</returns>
        public GetOnuRulesAdvancedRequest ToGetRequest()
        {
            GetOnuRulesAdvancedRequest result = new GetOnuRulesAdvancedRequest();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }

        /// <summary>
        /// Converts the "Delete ONU Rules Advanced" response to the "Set ONU Rules Advanced" response
        /// </summary>
        /// <returns>The result of the conversion</returns>
        public SetOnuRulesAdvancedResponse ToSetResponse()
        {
            SetOnuRulesAdvancedResponse result = new SetOnuRulesAdvancedResponse();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }
    }

    internal class DeleteOnuRulesAdvancedDescriptor : MessageDescriptor
    {
        public DeleteOnuRulesAdvancedDescriptor()
            : base(typeof(DeleteOnuRulesAdvancedRequest), typeof(DeleteOnuRulesAdvancedResponse), 184, "DeleteOnuRulesAdvanced", "Delete ONU Rules Advanced", "Manage ONU rules", Categories.Classification)
        {

        }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                     new MessageConverter<DeleteOnuRulesAdvancedRequest , GetOnuRulesAdvancedResponse>("Get ONU Rules Advanced Response" ,182, s => s.ToGetResponse())
                    ,new MessageConverter<DeleteOnuRulesAdvancedRequest , SetOnuRulesAdvancedRequest>("Set ONU Rules Advanced Request" ,183, s => s.ToSetRequest())
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                     new MessageConverter<DeleteOnuRulesAdvancedResponse , GetOnuRulesAdvancedRequest>("Get ONU Rules Advanced Request" ,182, s => s.ToGetRequest())
                    ,new MessageConverter<DeleteOnuRulesAdvancedResponse , SetOnuRulesAdvancedResponse>("Set ONU Rules Advanced Response" ,183, s => s.ToSetResponse())
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(), new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), new GetOnuRulesAdvanced_Response_FlagsFieldDescriptor(), new GetOnuRulesAdvanced_Response_RulesCountFieldDescriptor(), new GetOnuRulesAdvanced_Response_RulesFieldDescriptor(), };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetOnuRulesAdvanced_IDField_OnuPortFieldDescriptor(), };
        }
    }
}
