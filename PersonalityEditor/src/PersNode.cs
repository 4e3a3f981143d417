/*
 * Defines the common base of the nodes in a personality tree. Each node knows its parent node and
 * the collection holding it, and from that parent chain it works out its path, its dotted name,
 * the tree that owns it and whether it is reserved. Subclasses supply XML output, copying,
 * comparison, validation and bit-level packing: AddBytes writes a node's bits, SetValue reads them
 * back in the same order, GetNumBits gives its size and GetBitOffset finds a node within it.
 * Parent and ParentCollection are plain settable links, so any code that moves a node has to keep
 * both up to date.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using Utilities;

namespace PersonalityEditor
{
    public abstract class PersNode
    {
        public const string ERROR_STRING_RESERVED_NONZERO_VALUE = "Node is reserved but has a nonzero value";
        public const string ERROR_STRING_RESERVED_NONZERO_DEFAULT = "Node is reserved but has a nonzero default";
        public const string ERROR_STRING_MULTIPLE_VALUES = "Node should have a single value, but has multiple";
        public const string ERROR_STRING_MULTIPLE_DEFAULTS = "Node should have a single default value, but has multiple";

        protected string _name;
        protected string _shortName;
        protected string _desc;
        protected bool _expert;
        protected PersNode _parent;
        protected PersNodeCollection _parentCollection;

        public abstract void WriteXml(XmlTextWriter pOut);

        public abstract PersNode Clone();

        public abstract PersNode ShallowCopy();

        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string ShortName
        {
            set { _shortName = value; }
            get { return _shortName; }
        }
        public string Description
        {
            set { _desc = value; }
            get { return _desc; }
        }
        public bool Expert
        {
            set { _expert = value; }
            get { return _expert; }
        }
        public PersNode Parent
        {
            set { _parent = value; }
            get { return _parent; }
        }
        public PersNodeCollection ParentCollection
        {
            set { _parentCollection = value; }
            get { return _parentCollection; }
        }
        /// <summary>
        /// Takes the topmost ancestor, which is the first entry of PathCollection, and asks the
        /// collection holding it for the tree, so only the root's ParentCollection has to lead to a
        /// tree.
        /// </summary>
        public PersTree Tree
        {
            get
            {
                PersNode[] arr = PathCollection;
                if (arr.Length <= 0)
                    return null;
                return arr[0].ParentCollection.Tree;
            }
        }
        /// <summary>
        /// True when the trimmed, lower-cased name begins with "reserved" or "padding"; for example
        /// "  Reserved_2" and "PaddingBits" both match, but "Unreserved" does not.
        /// </summary>
        public bool IsReservedLocal
        {
            get
            {
                string lower = Name.Trim().ToLower();
                return lower.StartsWith("reserved") || lower.StartsWith("padding");
            }
        }
        /// <summary>
        /// Also true when any ancestor is reserved locally, so every node inside a reserved struct
        /// counts as reserved.
        /// </summary>
        public bool IsReservedAbsolute
        {
            get
            {
                foreach (PersNode p in PathCollection)
                {
                    if (p.IsReservedLocal)
                        return true;
                }
                return false;
            }
        } 
        /// <summary>
        /// Follows Parent links upward from this node and then reverses the list, so the root comes
        /// first and this node last; a node with no parent gives a one-element array.
        /// </summary>
        public PersNode[] PathCollection
        {
            get
            {
                ArrayList hist = new ArrayList();
                for (PersNode cur = this; cur != null; cur = cur.Parent)
                {
                    hist.Add(cur);
                }
                hist.Reverse();

                return (PersNode[])hist.ToArray(typeof(PersNode));
            }
        }
        /// <summary>
        /// Joins the ShortName of each node from the root down to this one with dots; for example
        /// root "cfg", child "net" and field "port" give "cfg.net.port".
        /// </summary>
        public string Path
        {
            get
            {
                StringBuilder ret = new StringBuilder();
                PersNode[] arr = PathCollection;

                foreach (PersNode p in arr)
                {
                    if (ret.Length != 0)
                        ret.Append(".");

                    ret.Append(p.ShortName);
                }

                return ret.ToString();
            }
        }

        /// <summary>
        /// New nodes start with placeholder names and no collection; ParentCollection stays null
        /// until whoever adds the node to a collection sets it.
        /// </summary>
        public PersNode(PersNode parentNode)
        {
            _parent = parentNode;
            _parentCollection = null;
            _desc = "";
            _name = "New Field";
            _shortName = "fld";
            _expert = false;
        }

        public abstract void AddBytes(BitWriter pOut);
        public abstract ulong GetNumBits();
        /// <summary>
        /// Searches the node (and any children that exist) for a node and returns the bit count up to that node.
        /// If pNode is this node, it will return 0. If pNode does not exist, the full size will be returned.
        /// </summary>
        public abstract ulong GetBitOffset(PersNode pNode, out bool pReached);

        public abstract void SetValue(BitReader pIn);

        /// <summary>
        /// Checks this node for any limit violations or invalid data.
        /// </summary>
        public abstract string[] CheckForValidity();
        /// <summary>
        /// Checks this node and all children (if any) for any limit violations or invalid data.
        /// </summary>
        public abstract string[] Validate();

        /// <summary>
        /// The two flags choose independently what is compared, so a caller can compare only the
        /// settings, only the data, or both.
        /// </summary>
        public abstract bool Equals(PersNode pOther, bool pCheckProfile, bool pCheckData);

        /// <summary>
        /// Returns true if the nodes are equal. Does not check children.
        /// </summary>
        public abstract bool EqualsSingle(PersNode pOther, bool pCheckProfile, bool pCheckData);
    }
}
