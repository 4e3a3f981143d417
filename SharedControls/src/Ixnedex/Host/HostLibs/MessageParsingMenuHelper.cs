/*
 * Builds context-menu entries that show a message as a tree of parsed fields. Raw bytes are
 * unpacked as a request or a response, then walked, and each element becomes a menu item. A second
 * entry opens the parsed message in a window through a parse action. Parsing errors never escape:
 * they come back as a single failure item instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using SharedControls.MessageEditor;
using Utilities;

namespace Ixnedex.Host.HostLibs
{
    public static class MessageParsingMenuHelper
    {
        /// <summary>
        /// Cursor shared by the walk callbacks. HandleComplex moves it down into a new submenu and
        /// OnItemFinished moves it back up, so nesting is right only if each HandleComplex call is
        /// matched by one later OnItemFinished call.
        /// </summary>
        static ToolStripMenuItem curItem;

        public static List<ToolStripMenuItem> GetMenuItems(MessageManagement msgMgmt, byte[] bytes, bool sent)
        {
            return GetMenuItems(msgMgmt, bytes, sent, DefaultFullParseAction);
        }

        public static List<ToolStripMenuItem> GetMenuItems(MessageManagement msgMgmt, MessageHeader header, IMessagePart message)
        {
            return GetMenuItems(msgMgmt, header, message, DefaultFullParseAction);
        }

        /// <summary>
        /// The parse action used when the caller supplies none: it shows the message in a read-only
        /// editor inside a non-modal dialog.
        /// </summary>
        static void DefaultFullParseAction(MessageManagement msgMgmt, MessageHeader header, IMessagePart message)
        {
            MessageEditorWithBytes editor = new MessageEditorWithBytes();
            editor.MessageManagement = msgMgmt;
            editor.SetMessage(message, header);
            editor.ReadOnly = true;
            editor.Repopulate();
            DisplayDialog form = new DisplayDialog(null, "Parsed Message", editor);
            form.Show();
        }

        public static List<ToolStripMenuItem> GetMenuItems(MessageManagement msgMgmt, byte[] bytes, bool sent, Action<MessageManagement, MessageHeader, IMessagePart> parseAction)
        {
            try
            {
                MessageHeader header = null;
                IMessagePart message;
                // The sent flag picks the unpacker: bytes that were sent are read as a request,
                // bytes that were received as a response.
                if (!sent)
                    message = MessagePacker.UnpackResponse(msgMgmt, bytes, out header);
                else
                    message = MessagePacker.UnpackRequest(msgMgmt, bytes, out header);

                // A null result gives the "Message Failed" item, while an exception gives "Can't
                // Parse", so the two cases stay distinct in the menu.
                if (message == null)
                    return GetMessageFailureItem();

                return GetMenuItems(msgMgmt, header, message, parseAction);
            }
            catch
            {
                return GetParseFailureItem();
            }
        }

        public static List<ToolStripMenuItem> GetMenuItems(MessageManagement msgMgmt, MessageHeader header, IMessagePart message, Action<MessageManagement, MessageHeader, IMessagePart> parseAction)
        {
            try
            {
                ToolStripMenuItem items = GetParsedItems(msgMgmt, header, message);
                ToolStripMenuItem newWindowOption = new ToolStripMenuItem("Parsed Message Data: New Window");
                // The lambda captures msgMgmt, header and message, so a later click opens the same
                // parsed message.
                newWindowOption.Click += (sender, e) => parseAction(msgMgmt, header, message);
                return new List<ToolStripMenuItem>() { items, newWindowOption };
            }
            catch
            {
                return GetParseFailureItem();
            }
        }

        static List<ToolStripMenuItem> GetMessageFailureItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem("Parse Failure: Message Failed");
            return new List<ToolStripMenuItem>() { item };
        }

        static List<ToolStripMenuItem> GetParseFailureItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem("Parse Failure: Can't Parse");
            return new List<ToolStripMenuItem>() { item };
        }
        
        static ToolStripMenuItem GetParsedItems(MessageManagement msgMgmt, MessageHeader header, IMessagePart message)
        {
            ToolStripMenuItem topItems = new ToolStripMenuItem("Parsed Message Data");
            topItems.DropDownItems.Add(GetHeaderItems(header));
            // The cursor is reset to the new root before the walk, so items from an earlier walk
            // are never reused.
            curItem = topItems;

            MessageWalker walker = new MessageWalker(msgMgmt, message);

            walker.Walk(HandleBasic, HandleComplex, OnItemFinished);

            return topItems;
        }

        

        static void HandleBasic(MessageElement elem)
        {
            // Leaf elements become one plain "Name: value" entry under the current submenu.
            curItem.DropDownItems.Add(elem.Name + ": " + elem.ToString());
        }

        static void HandleComplex(MessageElement elem)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(elem.Name);
            curItem.DropDownItems.Add(item);
            curItem = item;
        }

        static void OnItemFinished()
        {
            // OwnerItem is the item this submenu was added under, so this steps back up one level.
            curItem = (ToolStripMenuItem)curItem.OwnerItem;
        }

        static ToolStripMenuItem GetHeaderItems(MessageHeader header)
        {
            ToolStripMenuItem itm = new ToolStripMenuItem("Header");

            HeaderWalker walker = new HeaderWalker(header);
            // The header walker passes each field as (value, name), and each field becomes one
            // "name: value" entry.
            walker.Walk((value, name) => 
                {
                    itm.DropDownItems.Add(name + ": " + value);
                });

            return itm;
        }
    }
}
