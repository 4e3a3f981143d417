/*
 * Describes message 0xAE (174, the same ID the request and response classes report) for code that
 * works from metadata. It names the request and response types, labels and category, and lists
 * each side's field descriptors in the order the response's Pack writes them.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetL3DynamicEntriesDescriptor : MessageDescriptor
    {
        public GetL3DynamicEntriesDescriptor()
            : base(typeof(GetL3DynamicEntriesRequest), typeof(GetL3DynamicEntriesResponse), 
                  0xAE, "GetL3DynamicEntries", "L3 Get Dynamic Entries", "Get OLT L3 dynamic entries",
                  Categories.Layer3)
        {
        }

        /// <summary>
        /// Target is the only request field, which matches the request's 6-byte GetByteLength.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetL3DynamicEntries_IDField_TargetFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetL3DynamicEntries_IDField_TargetFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_ReservedFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_EntriesCountFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_EntriesFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetL3DynamicEntries_IDField_TargetFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_ReservedFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_EntriesCountFieldDescriptor();
            yield return new GetL3DynamicEntries_Response_EntriesFieldDescriptor();
        }

        /// <summary>
        /// Target is the ID field, and the request's SendResult rejects a successful reply whose
        /// Target differs from the one sent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetL3DynamicEntries_IDField_TargetFieldDescriptor();
        }

        /// <summary>
        /// yield break gives an empty sequence, so no converters apply in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield break;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield break;
            }
        }
    }
}
