using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Field descriptor for the CapturedFrameFromHost Source field
    /// </summary>
    internal class CapturedFrameFromHost_Response_SourceFieldDescriptor : FieldDescriptor<TaggedLabelBase, CapturedFrameFromHostMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CapturedFrameFromHost_Response_SourceFieldDescriptor" /> class.
        /// </summary>
        public CapturedFrameFromHost_Response_SourceFieldDescriptor()
            : base("Source", "Source", "The source of the frame")
        {
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        public override TaggedLabelBase GetValue(CapturedFrameFromHostMessage parent)
        {
            // The source is never null, because the message rejects a null value.
            return parent.Source;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(CapturedFrameFromHostMessage parent, TaggedLabelBase value)
        {
            // The message setter throws on null.
            parent.Source = value;
        }
    }

    /// <summary>
    /// Field descriptor for the CapturedFrameFromHost Frame field
    /// </summary>
    internal class CapturedFrameFromHost_Response_FrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, CapturedFrameFromHostMessage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CapturedFrameFromHost_Response_FrameFieldDescriptor" /> class.
        /// </summary>
        public CapturedFrameFromHost_Response_FrameFieldDescriptor()
            : base("Frame", "Frame", "The frame that was captured")
        {
        }

        /// <summary>
        /// Get the List Info
        /// </summary>
        /// <returns>The list info</returns>
        public override IListFieldInfo GetListInfo()
        {
            // Describes the frame as a list of bytes for generic tools.
            return new ListFieldInfo<byte>();
        }

        /// <summary>
        /// Gets the value of the field for a message object
        /// </summary>
        /// <param name="parent">The message object to get the field's value from</param>
        public override BoundedList<byte> GetValue(CapturedFrameFromHostMessage parent)
        {
            // Returns the live list, so changes made through it change the message.
            return parent.Frame;
        }

        /// <summary>
        /// Sets the value of the field in a message object
        /// </summary>
        /// <param name="parent">The message object to set the field's value into</param>
        /// <param name="value">The value to assign to the field</param>
        public override void SetValue(CapturedFrameFromHostMessage parent, BoundedList<byte> value)
        {
            // The list must have the same bounds as the current frame or the message setter
            // throws.
            parent.Frame = value;
        }
    }
}
