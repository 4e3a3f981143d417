/*
 * Describes the StatElemAppCapture structure in the Statistics category and lists Element as its
 * only field. The group classifier is not among the fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemAppCaptureDescriptor : StructureDescriptor<StatElemAppCapture>
    {
        public StatElemAppCaptureDescriptor()
            : base("StatElemAppCapture", "Stat Elem App Capture", "Uniquely identifies a statistic in the group 'AppCapture'", Categories.Statistics)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new[] {
				new StatElemAppCapture_ElementFieldDescriptor(),
            };
        }
    }
}
