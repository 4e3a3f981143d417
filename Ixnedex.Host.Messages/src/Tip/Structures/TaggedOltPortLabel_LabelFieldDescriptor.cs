/*
 * Gives the framework typed get and set access to TaggedOltPortLabel.Label. Because setting goes
 * through the property, a null label throws ArgumentNullException, and a value that compares == to
 * the current label raises no change notification.
 */
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TaggedOltPortLabel_LabelFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.PortLabel, TaggedOltPortLabel> {
        public TaggedOltPortLabel_LabelFieldDescriptor() : 
                base("Label", "Label", "The OLT port in question") {
        }
        
        public override Utilities.PortLabel GetValue(TaggedOltPortLabel parent) {
            return parent.Label;
        }
        
        public override void SetValue(TaggedOltPortLabel parent, Utilities.PortLabel value) {
            parent.Label = value;
        }
    }
}
