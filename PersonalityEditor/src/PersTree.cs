/*
 * Holds a personality layout as a tree of fields and nested structs, together with header settings
 * (version, product ID, chip type, start address, endianness) and an Appendix bound to the tree.
 * The tree is saved as gzip-compressed XML and loaded from plain or gzip XML, after which field
 * links are recalculated. It also packs node values bit by bit into a payload, which can be padded
 * with 0xFF up to an appendix offset and prefixed with a TKF header. Loading bytes runs the other
 * way: the node layout drives a bit reader. The appendix offset and size both come from one field
 * whose selector is SelectorOnuAppendix, so the byte layout follows that field's current value.
 * Most other methods walk the tree recursively through PersNodeStruct children to search, replace,
 * remove, copy values and defaults, gather validation errors and group duplicate short names, and
 * ONU port descriptions are built from the lookup-field structs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Reflection;
using Utilities;
using SharedControls;
using SharedControls.Panels;
using Ixnedex.Utils.Internal;

namespace PersonalityEditor
{
    public class PersTree
    {
        // --- Data members -------------------------------------------------------

        private PersNodeCollection _children;
        /// <summary>
        /// Stored as ulong but cut to 16 bits wherever it meets a TKF header, both when one is
        /// built and when one is validated.
        /// </summary>
        private ulong _version;
        private ulong _id;
        private ulong _startAddr;
        private bool _bigEndian;
        private ChipType _chipType;


        // --- Properties ---------------------------------------------------------

        public PersNodeCollection Children
        {
            get
            {
                return _children;
            }
        }

        public ulong PersVersion
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public ulong ProductID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public ChipType ChipType
        {
            get
            {
                return _chipType;
            }
            set
            {
                _chipType = value;
            }
        }

        public ulong StartAddress
        {
            get
            {
                return _startAddr;
            }
            set
            {
                _startAddr = value;
            }
        }

        public bool BigEndian
        {
            get
            {
                return _bigEndian;
            }
            set
            {
                _bigEndian = value;
            }
        }

        /// <summary>
        /// Set once in the constructor and bound to this tree. Clone builds a new tree, so the copy
        /// gets its own Appendix from the constructor rather than a copy of this one.
        /// </summary>
        public Appendix Appendix { get; private set; }

        public bool IsEmpty
        {
            get
            {
                // Counts only top-level nodes, so a tree that holds one empty struct is not empty.
                return this.Children.Count == 0;
            }
        }

        // --- Constructors -------------------------------------------------------

        public PersTree()
        {
            _children = new PersNodeCollection();
            // The back-reference must be set before any node is added.
            _children.Tree = this;
            // These starting values stay in place for any header element that FromXml does not
            // find in the file.
            _version = 0xF;
            _id = 0x36e1;
            _chipType = ChipType.Onu;
            _startAddr = 0x8000;
            _bigEndian = true;

            this.Appendix = new Appendix(this);
        }

        // --- Methods ------------------------------------------------------------

        public bool ContainsNode(PersNode pNode)
        {
            // Matches by reference, not by value. The search is depth-first:
            // PersNodeStruct.ContainsNode handles each nested struct.
            foreach (PersNode child in _children)
            {
                if (child == pNode) return true;

                if (child is PersNodeStruct && ((PersNodeStruct)child).ContainsNode(pNode))
                    return true;
            }

            return false;
        }

        public bool Equals(PersTree pOtherTree, bool pCheckProfile, bool pCheckData, bool pCheckExtra)
        {
            if (pOtherTree == null)
            {
                return false;
            }

            // The header settings are compared only when asked. The Appendix object is never
            // compared; the profile and data flags are passed on to the children's comparison.
            if (pCheckExtra)
            {
                // Version, ID, chip type, start addr, big endian
                if (pOtherTree._version != _version ||
                    pOtherTree._id != _id ||
                    pOtherTree._chipType != _chipType ||
                    pOtherTree._startAddr != _startAddr ||
                    pOtherTree._bigEndian != _bigEndian)
                {
                    return false;
                }
            }

            return (Children.Equals(pOtherTree.Children, pCheckProfile, pCheckData));
        }

        public void WriteXml(string pOutFile)
        {
            // FileMode.Create truncates any existing file. Output is always gzip-compressed, and
            // FromXml recognises this because the file does not begin with "<?xml".
            Stream stream = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(
                new FileStream(pOutFile, System.IO.FileMode.Create, FileAccess.Write)
                );

            XmlTextWriter xmlTextWriter = new XmlTextWriter(stream, UTF8Encoding.UTF8);
            xmlTextWriter.Formatting = Formatting.Indented;
            xmlTextWriter.Indentation = 1;
            // Namespace handling is turned off, so element names are written exactly as given.
            xmlTextWriter.Namespaces = false;

            xmlTextWriter.WriteStartDocument();

            this.WriteXml(xmlTextWriter);

            xmlTextWriter.WriteEndDocument();

            // Closing the writer also closes the gzip stream and the file under it, which flushes
            // the compressed data.
            xmlTextWriter.Close();
        }

        public void WriteXml(XmlTextWriter pXml)
        {
            Assembly asm = Assembly.GetExecutingAssembly();

            pXml.WriteStartElement("pers");

            // FromXml has no case for this element, so it only records which editor build wrote
            // the file.
            pXml.WriteElementString("persEditorVersion", asm.GetName().Version.ToString());
            // Numbers are written as uppercase hex with no prefix; for example, version 15 becomes
            // "F". FromXml reads them back with util.Parse(..., true).
            pXml.WriteElementString("version", _version.ToString("X"));
            pXml.WriteElementString("id", _id.ToString("X"));
            pXml.WriteElementString("chipType", ((ulong)_chipType).ToString("X"));
            pXml.WriteElementString("startAddr", _startAddr.ToString("X"));
            // Written as "true" or "false", which bool.Parse accepts on load.
            pXml.WriteElementString("bigEndian", _bigEndian.ToString().ToLower());

            // Each node writes its own element and subtree. The order written here becomes the
            // child order when the file is loaded.
            foreach (PersNode child in _children)
            {
                child.WriteXml(pXml);
            }

            pXml.WriteEndElement();
        }

        /// <summary>
        /// Get the bytes that represent this tree.  Note this is in very raw form with no padding.
        /// </summary>
        public byte[] GetBytes()
        {
            // Use a MemoryStream to gather the bytes.
            MemoryStream memStream = new MemoryStream();
            // Construct our bitwriter on top of memStream.
            BitWriter bitWriter = new BitWriter(memStream, _bigEndian);

            // Call AddBytes on each child, which will recursively propagate to all children structs's children.
            foreach (PersNode child in _children)
            {
                // Nodes are written back to back at bit level with no alignment between them.
                // Child order therefore fixes every bit offset, which matches the sums in
                // GetNumBytes and GetBitOffset.
                child.AddBytes(bitWriter);
            }

            // Flush out the bitwriter.
            bitWriter.FlushBuffer();

            // Get the bytes.
            byte[] retBuff = memStream.ToArray();
            // The bytes are copied out before the writer is closed.
            bitWriter.Close();
            return retBuff;
        }

        /// <summary>
        /// Returns the bytes representing the entire personality AND the TKF header.
        /// </summary>
        public byte[] GetBytesWithHeader()
        {
            // The header is built over the full payload, including any 0xFF padding and the
            // appendix, not just the tree bits.
            byte[] persBytes = this.GetBytesWithAppendix();
            // ProductID and PersVersion are cut to 16 bits here; for example, an ID of 0x12345
            // would be written as 0x2345.
            byte[] tkfHeader = GenFunctions.GetTkfHeader(persBytes, BigEndian, (ushort)this.ProductID, (ushort)this.PersVersion);

            byte[] bytes = new byte[persBytes.Length + tkfHeader.Length];

            // The layout is the header first, then the payload at offset tkfHeader.Length.
            tkfHeader.CopyTo(bytes, 0);
            persBytes.CopyTo(bytes, tkfHeader.Length);

            return bytes;
        }

        public byte[] GetBytesWithAppendix()
        {
            byte[] persBytes = GetBytes();
            // An offset of 0 covers two cases: no field has the appendix selector, or that field's
            // upper 32 bits are zero.
            if (GetAppendixOffset() == 0) // no appendix
                return persBytes;

            byte[] appendix = this.Appendix.GetBytes();
            // GetNumBytes is the tree size rounded up to whole bytes, the same length as
            // persBytes. For example, an offset of 256 with a 200-byte tree gives 56 bytes of
            // padding, so the appendix starts at byte 256.
            int offsetBytes = (int)(GetAppendixOffset() - GetNumBytes());
            // If the offset falls inside the tree, no padding is added and the appendix follows
            // the tree bytes directly.
            offsetBytes = offsetBytes < 0 ? 0 : offsetBytes;

            // payload is personality + appendix.
            byte[] result = new byte[persBytes.Length + offsetBytes + appendix.Length];

            Array.Copy(persBytes, 0, result, 0, persBytes.Length);
            for (int i = 0; i < offsetBytes; ++i) // pad 0xFF to the appendix offset
                result[persBytes.Length + i] = 0xFF;
            Array.Copy(appendix, 0, result, persBytes.Length + offsetBytes, appendix.Length);

            return result;
        }

        public ulong GetNumBytes()
        {
            ulong numBits = 0;
            foreach (PersNode child in _children)
            {
                numBits += child.GetNumBits();
            }

            // Rounds up to whole bytes; for example, 13 bits gives (13 + 7) / 8 = 2 bytes.
            return (numBits + 7) / 8;
        }

        public ulong GetBitOffset(PersNode pNode)
        {
            ulong offset = 0;
            bool gottem;

            foreach (PersNode child in _children)
            {
                // Adds what each top-level child reports and stops once a child sets gottem. If no
                // child does, the result is the sum over every child.
                offset += child.GetBitOffset(pNode, out gottem);

                if (gottem)
                    break;
            }

            return offset;
        }

        public void ValuesToDefaults()
        {
            foreach (PersNode child in _children)
            {
                // Every node that is not a field is cast to PersNodeStruct, so any other node type
                // would throw InvalidCastException. The copy is made through GenFunctions.Clone,
                // not by assigning the reference.
                if (child is PersNodeField)
                {
                    ((PersNodeField)child).Default = GenFunctions.Clone(((PersNodeField)child).Value);
                }
                else
                {
                    _ValuesToDefaults((PersNodeStruct)child);
                }
            }
        }

        /// <summary>
        /// Recursion depth equals struct nesting depth. It follows the same rule as
        /// ValuesToDefaults: fields are copied and all other nodes are treated as structs.
        /// </summary>
        private void _ValuesToDefaults(PersNodeStruct pStruct)
        {
            foreach (PersNode child in pStruct.Children)
            {
                if (child is PersNodeField)
                {
                    ((PersNodeField)child).Default = GenFunctions.Clone(((PersNodeField)child).Value);
                }
                else
                {
                    _ValuesToDefaults((PersNodeStruct)child);
                }
            }
        }

        /// <summary>
        /// The reverse of ValuesToDefaults: it resets every field's Value from its Default at any
        /// depth.
        /// </summary>
        public void DefaultsToValues()
        {
            foreach (PersNode child in _children)
            {
                if (child is PersNodeField)
                {
                    ((PersNodeField)child).Value = GenFunctions.Clone(((PersNodeField)child).Default);
                }
                else
                {
                    _DefaultsToValues((PersNodeStruct)child);
                }
            }
        }

        private void _DefaultsToValues(PersNodeStruct pStruct)
        {
            foreach (PersNode child in pStruct.Children)
            {
                if (child is PersNodeField)
                {
                    ((PersNodeField)child).Value = GenFunctions.Clone(((PersNodeField)child).Default);
                }
                else
                {
                    _DefaultsToValues((PersNodeStruct)child);
                }
            }
        }

        /// <summary>
        /// Same as the ValidateTkfHeader(Stream), but converts the bytes to a stream.
        /// </summary>
        public ValidationResult ValidateTkfHeader(byte[] bytes)
        {
            // The MemoryStream starts at position 0, so the header is expected at the very start
            // of the array.
            return this.ValidateTkfHeader(new MemoryStream(bytes));
        }

        /// <summary>
        /// Check to make sure the proposed TKF header read from stream matches what we have in our current profile (pers).
        /// </summary>
        public ValidationResult ValidateTkfHeader(Stream stream)
        {
            Ixnedex.Utils.Internal.TkfHeader tkfHeader = new Ixnedex.Utils.Internal.TkfHeader();

            try
            {
                // The header is read with the tree's own endianness. Any exception while unpacking
                // becomes an Error result instead of reaching the caller.
                tkfHeader.Unpack(this.BigEndian ? new BigEndianBinaryReader(stream) : new BinaryReader(stream));
            } catch
            {
                return new ValidationResult(ValidationResultSeverity.Error, "Error unpacking TKF");
            }

            // The checks run in order and return at the first mismatch, so only one Warning is
            // reported even when several fields differ. IDs are compared after cutting to 16 bits.
            if (tkfHeader.ProductID != (ushort)this.ProductID)
            {
                return new ValidationResult(ValidationResultSeverity.Warning,
                    string.Format("The new product ID ({0:X4}) doesn't match that of the profile ({1:X4})", tkfHeader.ProductID, this.ProductID));
            }

            if (tkfHeader.Version != (ushort)this.PersVersion)
            {
                return new ValidationResult(ValidationResultSeverity.Warning,
                    string.Format("The new personality version ({0:X4}) doesn't match that of the profile ({1:X4})", tkfHeader.Version, this.PersVersion));
            }

            if (tkfHeader.LoadType != Ixnedex.Utils.Internal.TkfLoadType.Personality)
            {
                return new ValidationResult(ValidationResultSeverity.Warning,
                    string.Format("The header type ({0:X2}) is incorrect, should be {1:X2}", (int)tkfHeader.LoadType, (int)Ixnedex.Utils.Internal.TkfLoadType.Personality));
            }

            // Success is reached only when product ID, version and load type all match.
            return ValidationResult.Success;
        }

        /// <summary>
        /// Same as SetBytesWithTkf(stream), but converts a byte array into a stream.
        /// </summary>
        public void SetBytesWithTkf(byte[] bytes)
        {
            this.SetBytesWithTkf(new MemoryStream(bytes));
        }

        /// <summary>
        /// Sets the bytes taken from a stream that has a TKF header at the beginning.
        /// </summary>
        public void SetBytesWithTkf(Stream stream)
        {
            // Moves past TkfHeader.Size bytes from the current position without reading or
            // checking them, so the stream must be seekable. Call ValidateTkfHeader first if the
            // header matters.
            stream.Seek(Ixnedex.Utils.Internal.TkfHeader.Size, SeekOrigin.Current);

            this.SetBytesWithoutTkf(stream);
        }

        /// <summary>
        /// Same as SetBytesWithoutTkf(stream), but converts a byte array into a stream.
        /// </summary>
        public void SetBytesWithoutTkf(byte[] bytes)
        {
            this.SetBytesWithoutTkf(new MemoryStream(bytes));
        }

        /// <summary>
        /// Sets the bytes taken from a raw stream with no TKF header at the beginning.
        /// </summary>
        public void SetBytesWithoutTkf(Stream stream)
        {
            // Use a BitReader to read from stream.
            long payloadStart = stream.Position;
            BitReader bitReader = new BitReader(stream, _bigEndian);

            // Use our profile to drive the reading of bits, the profile will help structure the bits in the source stream.
            // i.e. the personality bin may not be filled out with the pers structure.
            foreach (PersNode child in _children)
            {
                // Each node reads exactly the bits its layout defines, in tree order. The current
                // profile decides how the incoming bytes are split, whatever produced them.
                child.SetValue(bitReader);
            }

            // check that there is an appendix
            uint offset = this.GetAppendixOffset();
            if (offset != 0)
            {
                // Appendix offsets count from the start of the payload, which is where the
                // stream stood when reading began.
                bitReader.BaseStream.Seek(payloadStart + offset, SeekOrigin.Begin);
                this.Appendix.SetBytes(bitReader);
            }
        }

        /// <summary>
        /// Given an XML text file, create a new personality tree and fill it with the values in that file.
        /// </summary>
        public static PersTree FromXml(string pInFile)
        {
            // Loads the full tree, not just the header settings.
            return FromXml(pInFile, false);
        }

        public static PersTree FromXml(string pInFile, bool pOnlySettings)
        {
            // Starts from the constructor defaults so that header elements missing from the file
            // keep their defaults.
            PersTree ret = new PersTree();

            Stream stream = null;

            try
            {
                stream = new FileStream(pInFile, FileMode.Open, FileAccess.Read);
                StreamReader stringReader = new StreamReader(stream);
                char[] chars = new char[5];
                // Peeks at the first five characters to tell plain XML from gzip. Anything that
                // does not begin with "<?xml" is decompressed.
                stringReader.Read(chars, 0, 5);
                // The rewind is needed because the StreamReader has already consumed bytes from
                // the file stream.
                stream.Seek(0, SeekOrigin.Begin);
                if (new string(chars) != "<?xml") // Compressed files need this conversion.
                    stream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(stream);

                XmlTextReader xmlTextReader = new XmlTextReader(stream);
                // A null resolver stops the reader from fetching external DTDs or entities.
                xmlTextReader.XmlResolver = null;

                // The root element must be "pers", or this call throws. The finally block still
                // closes the stream.
                xmlTextReader.ReadStartElement("pers");

                bool continueReading = true;
                while (continueReading && xmlTextReader.Read())
                {

                    switch (xmlTextReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (xmlTextReader.LocalName)
                            {
                                case "version":
                                    ret._version = util.Parse(xmlTextReader.ReadString(), true);
                                    break;
                                case "id":
                                    ret._id = util.Parse(xmlTextReader.ReadString(), true);
                                    break;
                                case "chipType":
                                    ret._chipType = (ChipType)util.Parse(xmlTextReader.ReadString(), true);
                                    break;
                                case "startAddr":
                                    ret._startAddr = util.Parse(xmlTextReader.ReadString(), true);
                                    break;
                                case "bigEndian":
                                    ret._bigEndian = bool.Parse(xmlTextReader.ReadString());
                                    break;
                                case "struct":
                                    // With pOnlySettings, reading stops at the first struct or
                                    // field. Header elements placed after a node are never read,
                                    // but WriteXml puts them all first.
                                    if (pOnlySettings)
                                    {
                                        continueReading = false;
                                        // This break leaves only the inner switch; the while
                                        // condition then ends the loop.
                                        break;
                                    }

                                    // Moves off the element start before the node parser takes
                                    // over. A null parent marks a top-level node.
                                    xmlTextReader.Read();
                                    ret._children.Add(PersNodeStruct.FromXml(xmlTextReader, null));
                                    break;
                                case "field":
                                    if (pOnlySettings)
                                    {
                                        continueReading = false;
                                        break;
                                    }

                                    xmlTextReader.Read();
                                    ret._children.Add(PersNodeField.FromXml(xmlTextReader, null));
                                    break;
                            }

                            break;
                        case XmlNodeType.EndElement:
                            switch (xmlTextReader.LocalName)
                            {
                                case "pers":
                                    // Reaching the closing root tag ends the loop even if more
                                    // content follows.
                                    continueReading = false;
                                    break;
                            }

                            break;
                    }
                }
            }
            finally
            {
                // Closing the gzip wrapper also closes the file stream under it.
                if (stream != null)
                    stream.Close();
            }
            // Go through the tree and fix all the linked lengths and offsets.
            RecalculateLinks(ret.Children);

            return ret;
        }

        public void ReplaceNode(PersNode pOldNode, PersNode pNewNode)
        {
            // Replaces every occurrence by reference at any depth. It does not descend into
            // pNewNode after placing it.
            for (int i = 0; i < _children.Count; ++i)
            {
                if (_children[i] == pOldNode)
                {
                    _children[i] = pNewNode;
                }
                else if (_children[i] is PersNodeStruct)
                {
                    ReplaceNode((PersNodeStruct)_children[i], pOldNode, pNewNode);
                }
            }
        }

        /// <summary>
        /// Returns false with both outputs set to -1 when the path does not resolve. Otherwise both
        /// values are in bits, with the offset measured from the start of the tree payload, then
        /// cast to int.
        /// </summary>
        public bool GetValsForUniqueId(string pUniqueId, out int pOffset, out int pSize)
        {
            PersNode node = GetNodeForUniqueId(pUniqueId);
            if (node == null)
            {
                pOffset = -1;
                pSize = -1;
                return false;
            }

            pOffset = (int)GetBitOffset(node);
            pSize = (int)node.GetNumBits();

            return true;
        }

        private void ReplaceNode(PersNodeStruct pCurrent, PersNode pOldNode, PersNode pNewNode)
        {
            for (int i = 0; i < pCurrent.Children.Count; ++i)
            {
                if (pCurrent.Children[i] == pOldNode)
                {
                    pCurrent.Children[i] = pNewNode;
                }
                else if (pCurrent.Children[i] is PersNodeStruct)
                {
                    ReplaceNode((PersNodeStruct)pCurrent.Children[i], pOldNode, pNewNode);
                }
            }
        }

        /// <summary>
        /// Swaps only top-level nodes, which changes the byte layout of everything between the two
        /// positions.
        /// </summary>
        public void SwapChildren(int pIdx1, int pIdx2)
        {
            PersNode tmp = _children[pIdx1];
            _children[pIdx1] = _children[pIdx2];
            _children[pIdx2] = tmp;
        }

        public int RemoveNodes(string pString)
        {
            // The match is case-insensitive because both sides are lower-cased. An empty string
            // matches every name and removes all top-level nodes.
            return _RemoveNodes(pString.ToLower(), _children);
        }

        private int _RemoveNodes(string pString, PersNodeCollection pCollection)
        {
            int numremoved = 0;
            for (int i = 0; i < pCollection.Count; ++i)
            {
                // A match on Name (not ShortName) removes the node with its whole subtree, and the
                // subtree is not counted. For example, "crc" removes a node named "Header CRC".
                if (pCollection[i].Name.ToLower().IndexOf(pString) >= 0)
                {
                    pCollection.RemoveAt(i);
                    // Removal shifts the next node into index i, so i is stepped back to test that
                    // node on the next pass.
                    --i;
                    ++numremoved;
                    continue;
                }

                if (pCollection[i] is PersNodeStruct)
                {
                    numremoved += _RemoveNodes(pString, ((PersNodeStruct)pCollection[i]).Children);
                }
            }

            return numremoved;
        }

        public delegate bool IdentifyPersNode(PersNode someNode);

        public PersNode FindPersNode(IdentifyPersNode identifier)
        {
            return FindPersNode(_children, identifier);
        }

        /// <summary>
        /// Pre-order depth-first search: a node is tested before its children, and the first match
        /// anywhere wins.
        /// </summary>
        private static PersNode FindPersNode(PersNodeCollection col, IdentifyPersNode identifier)
        {
            PersNode temp;
            foreach (PersNode můj in col)
            {
                if (identifier(můj))
                    return můj;

                if (můj is PersNodeStruct)
                {
                    temp = FindPersNode(((PersNodeStruct)můj).Children, identifier);
                    if (temp != null)
                        return temp;
                }
            }

            return null;
        }

        public PersNode GetNodeForUniqueId(string pUniqueId)
        {
            return GetNodeForUniqueId(_children, pUniqueId);
        }

        /// <summary>
        /// Go through the short names of nodes to find pId.
        /// </summary>
        private static PersNode GetNodeForUniqueId(PersNodeCollection pCol, string pId)
        {
            int dot = pId.IndexOf('.');
            if (dot < 0)
            {
                string id = pId.ToLower();
                foreach (PersNode child in pCol)
                {
                    if (child.ShortName.ToLower() == id)
                        return child;
                }
            }
            else
            {
                string head = pId.Substring(0, dot).ToLower();
                foreach (PersNode child in pCol)
                {
                    if (child is PersNodeStruct && child.ShortName.ToLower() == head)
                    {
                        PersNode node = GetNodeForUniqueId(((PersNodeStruct)child).Children, pId.Substring(dot + 1));
                        if (node != null)
                        {
                            return node;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only fields get RecalculateLink; structs are just walked through.
        /// </summary>
        private static void RecalculateLinks(PersNodeCollection pCol)
        {
            foreach (PersNode child in pCol)
            {
                if (child is PersNodeStruct)
                {
                    RecalculateLinks(((PersNodeStruct)child).Children);
                }
                else if (child is PersNodeField)
                {
                    ((PersNodeField)child).RecalculateLink();
                }
            }
        }

        /// <summary>
        /// Make a deep copy of the tree.
        /// </summary>
        public PersTree Clone()
        {
            PersTree newTree = new PersTree();

            newTree._version = this._version;
            newTree._id = this._id;
            newTree._startAddr = this._startAddr;
            newTree._bigEndian = this._bigEndian;
            newTree._chipType = this._chipType;

            foreach (PersNode node in this._children)
            {
                PersNode rightNode = node.Clone();
                // Each copy is pointed at the new tree's collection before it is added, so the
                // copy is never tied to this tree's collection.
                rightNode.ParentCollection = newTree._children;
                newTree._children.Add(rightNode);
            }
            // The cloned fields resolved their links while still placed in this tree.
            RecalculateLinks(newTree.Children);

            return newTree;
        }

        /// <summary>
        /// The two output arrays run in parallel: pNodes[i] produced pErrors[i]. A node with
        /// several errors appears once per error.
        /// </summary>
        public void CheckForValidity(out PersNode[] pNodes, out string[] pErrors)
        {
            ArrayList nodes = new ArrayList();
            ArrayList errors = new ArrayList();
            _CheckForValidity(this.Children, nodes, errors);
            pNodes = (PersNode[])nodes.ToArray(typeof(PersNode));
            pErrors = (string[])errors.ToArray(typeof(string));
        }

        private static void _CheckForValidity(PersNodeCollection pCol, ArrayList pNodes, ArrayList pErrors)
        {
            foreach (PersNode node in pCol)
            {
                // Structs are only walked through; CheckForValidity is called on non-struct nodes
                // alone.
                if (node is PersNodeStruct)
                {
                    _CheckForValidity(((PersNodeStruct)node).Children, pNodes, pErrors);
                }
                else
                {
                    foreach (string error in node.CheckForValidity())
                    {
                        pNodes.Add(node);
                        pErrors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as CheckForValidity, but gathers errors from each node's Validate method.
        /// </summary>
        public void Validate(out PersNode[] pNodes, out string[] pErrors)
        {
            ArrayList nodes = new ArrayList();
            ArrayList errors = new ArrayList();
            _Validate(this.Children, nodes, errors);
            pNodes = (PersNode[])nodes.ToArray(typeof(PersNode));
            pErrors = (string[])errors.ToArray(typeof(string));
        }

        private static void _Validate(PersNodeCollection pCol, ArrayList pNodes, ArrayList pErrors)
        {
            foreach (PersNode node in pCol)
            {
                if (node is PersNodeStruct)
                {
                    _Validate(((PersNodeStruct)node).Children, pNodes, pErrors);
                }
                else
                {
                    foreach (string error in node.Validate())
                    {
                        pNodes.Add(node);
                        pErrors.Add(error);
                    }
                }
            }
        }

        /// <summary>
        /// Each inner array holds two or more nodes that share a case-insensitive ShortName within
        /// the same collection. Nodes at different levels, or under different structs, are never
        /// grouped together.
        /// </summary>
        public PersNode[][] FindDuplicatePaths()
        {
            ArrayList list = new ArrayList();
            FindDuplicatePaths(_children, list);

            PersNode[][] arr = new PersNode[list.Count][];
            for (int i = 0; i < list.Count; ++i)
            {
                ArrayList nodes = (ArrayList)list[i];
                arr[i] = (PersNode[])nodes.ToArray(typeof(PersNode));
            }

            return arr;
        }

        private static void FindDuplicatePaths(PersNodeCollection col, ArrayList lists)
        {
            Utilities.ListHashTable tcl = new ListHashTable();
            string sn;

            foreach (PersNode node in col)
            {
                // Nodes marked IsReservedAbsolute are left out of grouping, and the second loop
                // does not descend into them either.
                if (node.IsReservedAbsolute) continue;

                sn = node.ShortName.ToLower();
                if (!tcl.Contains(sn))
                    tcl[sn] = new ArrayList();

                ((ArrayList)tcl[sn]).Add(node);
            }

            foreach (ArrayList duplists in tcl.Values)
            {
                if (duplists.Count > 1)
                    lists.Add(duplists);
            }

            foreach (PersNode node in col)
            {
                if (node.IsReservedAbsolute) continue;

                if (node is PersNodeStruct)
                    FindDuplicatePaths(((PersNodeStruct)node).Children, lists);
            }
        }

        public byte GetUserPortCount()
        {
            // A fixed count of 2 that does not depend on the tree. GetOnuInfo creates user ports 1
            // through this number.
            return 2;
        }

        public List<OnuFieldSelector> GetUpstreamFields()
        {
            return this.GetFieldSelectors("Upstream");
        }

        public List<OnuFieldSelector> GetDownstreamFields()
        {
            return this.GetFieldSelectors("Downstream");
        }

        /// <summary>
        /// The list is built in a fixed order: two Ethernet entries, then one entry per child of
        /// the struct named "&lt;dir&gt; Lookup Field Values", then five extra entries for
        /// XG_OCTANE.
        /// </summary>
        private List<OnuFieldSelector> GetFieldSelectors(string dir)
        {
            List<OnuFieldSelector> selectors = new List<OnuFieldSelector>();

            selectors.Add(new OnuFieldSelector("Ethernet DA", 1, 0, 0, 0, 1));
            selectors.Add(new OnuFieldSelector("Ethernet SA", 1, 0, 0, 0, 1));

            // The name must match exactly, and the first match in depth-first order is used. If
            // nothing matches, only the fixed entries are returned.
            PersNode parent = this.FindPersNode(delegate(PersNode n)
            {
                return n.Name == dir + " Lookup Field Values";
            });

            if (parent is PersNodeStruct)
            {
                // The foreach casts every child to PersNodeStruct, so a field placed directly
                // under the lookup struct would throw InvalidCastException.
                foreach (PersNodeStruct child in (parent as PersNodeStruct).Children)
                {
                    selectors.Add(this.NodeToField(child));
                }
            }

            if (ProductIDs.Is((ushort)this.ProductID, OnuProductIDs.XG_OCTANE))
            // special case for XG_Octane (add additional fields)
            {
                selectors.Add(new OnuFieldSelector("L3 Protocol Type", 1, 0, 0, 0, 1));
                selectors.Add(new OnuFieldSelector("IPv6 DA [63:0]", 1, 0, 0, 0, 1));
                selectors.Add(new OnuFieldSelector("IPv6 DA [127:64]", 1, 0, 0, 0, 1));
                selectors.Add(new OnuFieldSelector("IPv6 SA [63:0]", 1, 0, 0, 0, 1));
                selectors.Add(new OnuFieldSelector("IPv6 SA [127:64]", 1, 0, 0, 0, 1));
            }

            return selectors;
        }

        /// <summary>
        /// Builds one selector from four named subfields. The stored "Bit Width" is one less than
        /// the real width, so a stored 7 becomes 8. Any exception produces a default
        /// OnuFieldSelector.
        /// </summary>
        private OnuFieldSelector NodeToField(PersNodeStruct node)
        {
            try
            {
                byte layerSelect = this.GetValueFromNode(node.Children, "Layer Select");
                byte dwordOffset = this.GetValueFromNode(node.Children, "Dword Offset");
                byte bitOffset = this.GetValueFromNode(node.Children, "Bit Offset");
                byte bitWidth = (byte)(this.GetValueFromNode(node.Children, "Bit Width") + 1);
                // Names that contain "User Defined" get the ShortName in brackets so that several
                // such entries can be told apart.
                string name = node.Name + (node.Name.Contains("User Defined") ? " [" + node.ShortName + "]" : "");

                return new OnuFieldSelector(name, 0, layerSelect, dwordOffset, bitOffset, bitWidth);
            }
            catch
            {
                return new OnuFieldSelector();
            }
        }

        private byte GetValueFromNode(PersNodeCollection nodes, string name)
        {
            // Every child is cast to PersNodeField, so a nested struct throws here; NodeToField
            // catches that. A missing name gives 0, and only the low byte of Value[0] is kept.
            foreach (PersNodeField child in nodes)
            {
                if (child.Name == name)
                    return (byte)(child.Value[0]);
            }

            return 0;
        }

        public uint GetAppendixOffset()
        {
            // One 64-bit value packs both numbers: the upper 32 bits hold the offset and the lower
            // 32 bits hold the size. For example, 0x0000100000000040 gives offset 0x1000 and size
            // 0x40.
            return (uint)(this.GetAppendixValue() >> 32);
        }
        public uint GetAppendixSize()
        {
            return (uint)(this.GetAppendixValue() & 0xFFFFFFFF);
        }
        private ulong GetAppendixValue()
        {
            // Uses the first field in depth-first order whose Selector is SelectorOnuAppendix.
            // With no such field, offset and size are both 0.
            PersNode node = this.FindPersNode(delegate(PersNode n)
            {
                if (!(n is PersNodeField))
                    return false;

                return (n as PersNodeField).Selector is SelectorOnuAppendix;
            });
            if (node == null)
                return 0;

            return (node as PersNodeField).Value[0];
        }

        public uint GetMaxSize()
        {
            // Only the Onu chip type has a limit; every other type returns 0.
            if (this.ChipType == ChipType.Onu)
                return 32 * 1024; // 32kB
            else
                return 0;
        }

        public OnuInfo GetOnuInfo()
        {
            OnuInfo info = new OnuInfo(
                (ushort)this.ProductID,
                this.GetUserPortCount(),
                new List<OnuPort>()
            );

            // Port 0 is the network port and uses the downstream selectors. User ports are
            // numbered from 1 and each gets a freshly built upstream list.
            OnuPort network = new OnuPort(info, 0, PortType.NetworkEthernet, this.GetDownstreamFields());
            info.Ports.Add(network);

            for (ushort i = 1; i <= info.NumUserPorts; i++)
            {
                OnuPort user = new OnuPort(info, i, PortType.UserEthernet, this.GetUpstreamFields());
                info.Ports.Add(user);
            }

            return info;
        }
    }
}
