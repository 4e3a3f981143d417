/*
 * A plain settings holder passed to every field editor. It carries the message being edited, its
 * type and header, the MAC getters, and the shown and editable field masks.
 */
using VelvaLin;
using AutoPacker;
using System.Windows.Forms;
using System.Drawing.Design;
using Utilities;

namespace SharedControls.TkMessageEditor
{
    public class TkMessageEditorInfo
    {
        public TkMessageBase MessageInstance { get; set; }
        public MessageTypes MessageType { get; set; }
        /// <summary>
        /// Field editors AND this with each field's pack attributes; child editors receive these
        /// masks already narrowed by their parent field.
        /// </summary>
        public PackAttributes ShownFieldsMask { get; set; }
        public PackAttributes EditableFieldsMask { get; set; }
        public TkMessageHeader MessageHeader { get; set; }
        public MacGetter OltMacGetter { get; set; }
        public MacGetter OnuMacGetter { get; set; }
        public MacGetter LinkMacGetter { get; set; }
    }
}
