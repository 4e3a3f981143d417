/*
 * Shows two message records in one tree and marks in red where the second differs from the first.
 * Header and body both work in two passes: the first record is walked to build nodes, then the
 * second is walked while the shared cursor curNode steps through those nodes in the same order, so
 * fields are compared by position.
 */
using Ixnedex.Host.HostLibs;
using Ixnedex.Host.MessageFramework;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlaybackEditor
{
    public partial class MessageTreeDiff : UserControl
    {
        /// <summary>
        /// Cursor shared by all walker handlers; each pass moves it as elements start and finish,
        /// so the handlers must run in walk order.
        /// </summary>
        TreeNode curNode;

        private static readonly Color ErrorForeColor = Color.White;
        private static readonly Color ErrorBackColor = Color.Red;

        public MessageTreeDiff()
        {
            InitializeComponent();
        }

        public void DiffMessages(MessageManagement msgMgmt, MessageRecord msg1, MessageRecord msg2)
        {
            DiffHeaders(msg1.GetMessageHeader(), msg2.GetMessageHeader());

            TreeNode msgNode = new TreeNode("Message");
            treeViewDiff.Nodes.Add(msgNode);
            curNode = msgNode;

            var walker1 = new MessageWalker(msgMgmt, msg1.GetMessageStructure(msgMgmt));
            var walker2 = new MessageWalker(msgMgmt, msg2.GetMessageStructure(msgMgmt));
            try
            {
                walker1.Walk(HandleBasic1, HandleComplex1, OnItemFinished1);
                // The second pass starts at the first node the first pass built; if that pass
                // added none, this index throws and the catch below reports an error.
                curNode = msgNode.Nodes[0];
                walker2.Walk(HandleBasic2, HandleComplex2, OnItemFinished2);
                treeViewDiff.ExpandAll();
            }
            catch
            {
                treeViewDiff.Nodes.Add(new TreeNode("Error parsing messages") { ForeColor = ErrorForeColor, BackColor = ErrorBackColor });
            }
        }

        private void DiffHeaders(OltCommunicationLib.MessageHeader hdr1, OltCommunicationLib.MessageHeader hdr2)
        {
            TreeNode hdr = new TreeNode("Header");
            treeViewDiff.Nodes.Add(hdr);

            HeaderWalker hw1 = new HeaderWalker(hdr1);
            hw1.Walk((value, name) =>
            {
                hdr.Nodes.Add(name + ": " + value);
            });
            // Null when the first header had no fields, so each field of the second header then
            // gets a placeholder node.
            curNode = (hdr.Nodes.Count > 0) ? hdr.Nodes[0] : null;
            
            HeaderWalker hw2 = new HeaderWalker(hdr2);
            hw2.Walk((value, name) =>
            {
                if (curNode == null)
                {
                    hdr.Nodes.Add("<N/A>");
                    curNode = hdr.Nodes[hdr.Nodes.Count - 1];
                    MakeNodeError(name + ": " + value);
                }
                // Fields are paired by position. A pair matches when the node text starts with the
                // name and equals the name followed by the value.
                if (curNode.Text.StartsWith(name))
                {
                    // For example, the node text "Id: 5" with the value 7 becomes "Id: 5 / 7" in
                    // red.
                    if (curNode.Text != name + ": " + value)
                    {
                        MakeNodeError(value.ToString());
                    }
                }
                else
                {
                    MakeNodeError(name + ": " + value);
                }
                curNode = curNode.NextNode;
            });
        }

        /// <summary>
        /// Needs curNode to be set; it appends the second record's text after a slash.
        /// </summary>
        private void MakeNodeError(string str)
        {
            curNode.Text += " / " + str;
            curNode.BackColor = ErrorBackColor;
            curNode.ForeColor = ErrorForeColor;
        }

        //
        // Walker Handlers
        //
        void HandleBasic1(MessageElement elem)
        {
            string str = elem.ToString();
            // The value is kept in Tag so that the second pass compares values, not names.
            var node = new TreeNode(elem.Name + ": " + str) { Tag = str };
            curNode.Nodes.Add(node);
        }

        void HandleComplex1(MessageElement elem)
        {
            var node = new TreeNode(elem.Name);
            curNode.Nodes.Add(node);
            curNode = node;
        }

        void OnItemFinished1()
        {
            curNode = curNode.Parent;
        }

        void HandleBasic2(MessageElement elem)
        {
            string str = elem.ToString();
            // Complex and placeholder nodes have no Tag, so a basic element paired with one is
            // always marked.
            if ((string)curNode.Tag != str)
            {
                MakeNodeError(str);
            }
            // At the last sibling the cursor stays put, which keeps its parent reachable for
            // OnItemFinished2.
            curNode = curNode.NextNode ?? curNode;
        }

        void HandleComplex2(MessageElement elem)
        {
            GetChildNode();
        }

        void GetChildNode()
        {
            // Where the first record had no children here, a placeholder is added so the cursor
            // can still descend.
            if (curNode.Nodes.Count > 0)
            {
                curNode = curNode.Nodes[0];
            }
            else
            {
                TreeNode n = new TreeNode("<N/A>");
                curNode.Nodes.Add(n);
                curNode = n;
            }
        }

        void OnItemFinished2()
        {
            // The cursor is on a child of the finished item, so it moves on to that item's next
            // sibling, or stays on the item if it is the last.
            curNode = curNode.Parent.NextNode ?? curNode.Parent;
        }

    }
}
