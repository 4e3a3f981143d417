/*
 * Implements a struct node that holds no value of its own and only groups an ordered
 * PersNodeCollection of children. Every bit operation walks the children in that order: AddBytes
 * writes them one after another, SetValue reads them back the same way, GetNumBits adds up their
 * sizes, and GetBitOffset adds up sizes until it reaches a target node. Because of this,
 * reordering children with SwapChildren changes the binary layout. XML is written and read
 * recursively, with each nested struct or field handling its own element. Clone builds a deep copy
 * whose children are reparented to it, while ShallowCopy copies the members without rewiring their
 * links.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Utilities;

namespace PersonalityEditor
{
    public class PersNodeStruct : PersNode
    {
        private bool _show;
        private PersNodeCollection _children;

        public bool ShowMembers
        {
            get { return _show; }
            set { _show = value; }
        }
        public PersNodeCollection Children { get { return _children; } }

        public PersNodeStruct(PersNode parentNode) : base(parentNode)
        {
            _children = new PersNodeCollection();
            _show = true;
        }

        /// <summary>
        /// Searches all descendants depth-first, comparing by reference; the struct itself is not
        /// counted as a match.
        /// </summary>
        public bool ContainsNode(PersNode pNode)
        {
            foreach (PersNode child in _children)
            {
                if (child == pNode)
                    return true;
                if (child is PersNodeStruct)
                {
                    if (((PersNodeStruct)child).ContainsNode(pNode))
                        return true;
                }
            }

            return false;
        }

        #region Xml

        /// <summary>
        /// Profile settings are written before the children; expert comes out as "True" or "False"
        /// while show is lower-cased, and bool.Parse in FromXml accepts either case.
        /// </summary>
        public override void WriteXml(XmlTextWriter pOut)
        {
            pOut.WriteStartElement("struct");
            pOut.WriteElementString("name", _name.Trim());
            pOut.WriteElementString("shortName", _shortName.Trim());
            pOut.WriteElementString("desc", _desc.Trim());
            pOut.WriteElementString("expert", _expert.ToString());
            pOut.WriteElementString("show", _show.ToString().ToLower());

            foreach (PersNode node in _children)
            {
                node.WriteXml(pOut);
            }

            pOut.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader at or just inside the opening struct tag and reads until a struct end
        /// tag; unknown elements are skipped, and any setting that is missing keeps its constructor
        /// default.
        /// </summary>
        public static PersNodeStruct FromXml(XmlTextReader pIn, PersNode parentNode)
        {
            PersNodeStruct struc = new PersNodeStruct(parentNode);

            bool cont = true;
            while (cont && pIn.Read())
            {
                switch (pIn.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (pIn.LocalName)
                        {
                            case "name":
                                struc._name = pIn.ReadString();
                                break;
                            case "shortName":
                                struc._shortName = pIn.ReadString();
                                break;
                            case "desc":
                                struc._desc = pIn.ReadString();
                                break;
                            case "expert":
                                struc._expert = bool.Parse(pIn.ReadString());
                                break;
                            case "show":
                                struc._show = bool.Parse(pIn.ReadString());
                                break;
                            // The nested call reads through its own struct end tag, so that end
                            // tag does not stop this loop.
                            case "struct":
                                pIn.Read();
                                struc._children.Add(PersNodeStruct.FromXml(pIn, struc));
                                break;
                            case "field":
                                pIn.Read();
                                struc._children.Add(PersNodeField.FromXml(pIn, struc));
                                break;
                        }
                        break;
                    // Only a struct end tag stops the loop; the end tags of name, desc and the
                    // other leaf elements are passed over.
                    case XmlNodeType.EndElement:
                        switch (pIn.LocalName)
                        {
                            case "struct":
                                cont = false;
                                break;
                        }
                        break;
                }
            }

            return struc;
        }
        #endregion

        /// <summary>
        /// The copy keeps this node's Parent and ParentCollection, so it can sit beside the
        /// original; each child is cloned recursively.
        /// </summary>
        public override PersNode Clone()
        {
            PersNodeStruct struc = new PersNodeStruct(_parent);
            struc._parentCollection = _parentCollection;
            struc._name = (_name ?? "");
            struc._shortName = (_shortName ?? "");
            struc._desc = (_desc ?? "");
            struc._expert = _expert;
            struc._show = _show;
            foreach (PersNode member in _children)
            {
                PersNode m = member.Clone();
                // Cloned children belong to the clone: new collection and new Parent.
                m.ParentCollection = struc.Children;
                m.Parent = struc;
                struc.Children.Add(m);
            }
            return struc;
        }

        /// <summary>
        /// Unlike Clone, this leaves ParentCollection null and adds the copied children without
        /// reassigning their Parent or ParentCollection.
        /// </summary>
        public override PersNode ShallowCopy()
        {
            PersNodeStruct struc = new PersNodeStruct(_parent);
            struc._name = (_name ?? "");
            struc._shortName = (_shortName ?? "");
            struc._desc = (_desc ?? "");
            struc._expert = _expert;
            struc._show = _show;
            foreach (PersNode member in _children)
            {
                struc.Children.Add(member.ShallowCopy());
            }
            return struc;
        }

        /// <summary>
        /// SetValue must read the children in this same order, or a written buffer will not load
        /// back into the same fields.
        /// </summary>
        public override void AddBytes(BitWriter pOut)
        {
            foreach (PersNode child in _children)
            {
                child.AddBytes(pOut);
            }
        }

        /// <summary>
        /// Adds up the children's sizes; an empty struct is 0 bits.
        /// </summary>
        public override ulong GetNumBits()
        {
            ulong ret = 0;
            foreach (PersNode cur in _children)
            {
                ret += cur.GetNumBits();
            }
            return ret;
        }
        /// <summary>
        /// Example with children A of 8 bits, B of 16 bits and C of 4 bits: for target B, A is not
        /// reached and adds its full 8, then B returns 0 with pReached true, so the loop stops at
        /// 8. A target 3 bits into B gives 8 + 3 = 11, and a target not found gives 28 with
        /// pReached false.
        /// </summary>
        public override ulong GetBitOffset(PersNode pNode, out bool pReached)
        {
            if (this == pNode)
            {
                pReached = true;
                return 0;
            }

            ulong ret = 0;
            // Set before the loop so an empty struct reports not reached; otherwise each child's
            // call overwrites it.
            pReached = false;
            
            foreach (PersNode cur in _children)
            {
                ret += cur.GetBitOffset(pNode, out pReached);
                if (pReached)
                    break;
            }

            return ret;
        }

        public override void SetValue(BitReader pIn)
        {
            foreach (PersNode node in _children)
            {
                node.SetValue(pIn);
            }
        }

        /// <summary>
        /// A struct holds no data of its own, so it has no messages to report.
        /// </summary>
        public override string[] CheckForValidity()
        {
            return new string[0];
        }
        public override string[] Validate()
        {
            return CheckForValidity();
        }

        /// <summary>
        /// Both indices must be valid positions in Children; the swap changes the order in which
        /// the children are written and read as bits.
        /// </summary>
        public void SwapChildren(int pIdx1, int pIdx2)
        {
            PersNode temp = _children[pIdx1];
            _children[pIdx1] = _children[pIdx2];
            _children[pIdx2] = temp;
        }

        /// <summary>
        /// EqualsSingle first rejects null and non-struct nodes, which lets the cast below succeed;
        /// the children are then compared once for settings and once for data, as the flags
        /// request.
        /// </summary>
        public override bool Equals(PersNode pOther, bool pCheckProfile, bool pCheckData)
        {
            if (!EqualsSingle(pOther, pCheckProfile, pCheckData))
                return false;
            PersNodeStruct field = (PersNodeStruct)pOther;

            if (pCheckProfile && !field.Children.Equals(Children, true, false))
                return false;
            if (pCheckData && !field.Children.Equals(Children, false, true))
                return false;

            return true;
        }
        /// <summary>
        /// pCheckData has no effect here because a struct stores no value; settings are compared as
        /// string values and flag values.
        /// </summary>
        public override bool EqualsSingle(PersNode pOther, bool pCheckProfile, bool pCheckData)
        {
            if (pOther == null || !(pOther is PersNodeStruct))
                return false;

            PersNodeStruct field = (PersNodeStruct)pOther;

            if (pCheckProfile)
            {
                if (field._name != _name)
                    return false;
                if (field._shortName != _shortName)
                    return false;
                if (field._desc != _desc)
                    return false;
                if (field._expert != _expert)
                    return false;
                if (field._show != _show)
                    return false;
            }

            return true;
        }
    }
}
