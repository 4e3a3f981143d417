/*
 * Renders a message or custom structure as indented text, one line per element. Print resets the
 * indentation level to 1 and starts a fresh StringBuilder, then gives a MessageWalker four
 * callbacks to call as it walks the parent. Value callbacks write "name: value" lines. Complex and
 * list callbacks write a header line and indent one step deeper, and ReduceIndentation steps back
 * out. The indentation level and buffer are instance fields shared by all callbacks, so they hold
 * only for the Print call in progress.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public class MessagePrinter
    {
        private int indentationLevel;
        private StringBuilder sb;

        public MessageManagement MessageManagement { get; private set; }

        public MessagePrinter(MessageManagement msgManagement)
        {
            this.MessageManagement = msgManagement;
        }

        public string Print(IMessagePart message)
        {
            return Print((object)message);
        }

        public string Print(ICustomType structure)
        {
            return Print((object)structure);
        }

        internal string Print(object parent)
        {
            indentationLevel = 1;
            sb = new StringBuilder();
            MessageWalker walker = new MessageWalker(this.MessageManagement, parent);
            walker.Walk(GetValueTypeString, GetComplexTypeString, GetListString, ReduceIndentation);
            return sb.ToString();
        }

        private void GetValueTypeString(MessageElement value)
        {
            // Byte list elements are skipped because GetListString has already printed the whole
            // byte list as hex on the list's own line.
            if (value.IsListElement && value.Value is byte)
            {
                return;
            }
            string indentString = this.CreateIndentString();
            sb.AppendFormat("{0}{1}: {2}", indentString, value.Name, value);
            sb.AppendLine();
        }

        private void GetComplexTypeString(MessageElement complex)
        {
            string indentString = this.CreateIndentString();
            sb.AppendLine(indentString + complex.Name);
            this.IncreaseIndentation();
        }

        private void GetListString(MessageElement list)
        {
            string indentString = this.CreateIndentString();
            if (list.Value is IEnumerable<byte>)
            {
                // Prints the byte list as space-separated two-digit uppercase hex, e.g. bytes 10
                // and 255 at level 1 give "  Data: 0A FF".
                sb.AppendFormat("{0}{1}: {2}", indentString, list.Name, string.Join(" ", ((IEnumerable<byte>)list.Value).Select(b => b.ToString("X2")).ToArray()));
                sb.AppendLine();
                // Indentation is still raised here, matching the non-byte path, so the list gets
                // the same one-step increase either way.
                this.IncreaseIndentation();
                return;
            }
            sb.AppendLine(indentString + list.Name);
            this.IncreaseIndentation();
        }

        private string CreateIndentString()
        {
            // Two spaces per level, e.g. level 1 gives 2 spaces and level 3 gives 6.
            return new string(' ', this.indentationLevel * 2);
        }

        private void IncreaseIndentation()
        {
            this.indentationLevel++;
        }

        private void ReduceIndentation()
        {
            this.indentationLevel--;
        }
    }
}
