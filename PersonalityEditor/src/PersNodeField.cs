/*
 * A leaf node of the personality tree that holds one or more ulong values of a fixed bit width,
 * along with their defaults. It renders, serializes and validates those values according to its
 * selector. When the selector is a SelectorLink, the node resolves the target field through the
 * tree. UpdateInfoFromLink then copies the target's bit width and array lengths before any read,
 * write or comparison, so every size-dependent member calls it first. Values travel through XML
 * (FromXml/WriteXml) and through packed bit streams (AddBytes/SetValue). Also in this file are a
 * recursive TreeNodeCollection search and a validation-result holder.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

using Utilities;

namespace PersonalityEditor
{
    public class PersNodeField : PersNode
    {
        /// <summary>
        /// The bit width of each element in _value and _default. The packed size is _bits times the
        /// number of elements.
        /// </summary>
        private Selector _sel;

        private ulong[] _value;
        private ulong[] _default;
        private int _bits;

        private PersNodeField _linked;

        public Selector Selector
        {
            get { return _sel; }
            // Order matters here. The handler is detached from the old link before it is replaced,
            // the link is resolved against the new selector, and only then is the handler attached
            // to the new link.
            set
            {
                if(_sel is SelectorLink)
                    ((SelectorLink)_sel).PathChanged -= new EventHandler(SelectorLink_PathChanged);
                _sel = value;
                RecalculateLink();
                if(_sel is SelectorLink)
                    ((SelectorLink)_sel).PathChanged += new EventHandler(SelectorLink_PathChanged);

                // Raw-extended text uses 8 bits per character, floats use 32, and ONU appendix
                // data uses 64 and is marked expert. Other selectors keep the current width.
                if(_sel is SelectorRawExtended)
                    _bits = 8;
                else if(_sel is SelectorFloatingPoint)
                    _bits = 32;
                else if(_sel is SelectorOnuAppendix)
                {
                    _bits = 64;
                    _expert = true;
                }
                // Single-value selectors cut _value down to its first element, which assumes
                // _value holds at least one. _default is left unchanged here.
                if(!(_sel is SelectorList) && !(_sel is SelectorRawExtended))
                    _value = new[] { _value[0] };
            }
        }
        public ulong[] Value
        {
            // Returns the live array rather than a copy, so writes into its elements change the
            // node. Validate depends on this.
            get
            {
                UpdateInfoFromLink();
                return _value;
            }
            // The setter copies the array, so the caller's later edits do not reach the node.
            set
            {
                _value = new ulong[value.Length];
                Array.Copy(value, _value, value.Length);
            }
        }
        public ulong[] Default
        {
            get
            {
                UpdateInfoFromLink();
                return _default;
            }
            set
            {
                _default = new ulong[value.Length];
                Array.Copy(value, _default, value.Length);
            }
        }
        public int NumBits
        {
            get
            {
                UpdateInfoFromLink();
                return _bits;
            }
            set { _bits = value; }
        }
        public PersNodeField LinkedNode { get { return _linked; } }

        /// <summary>
        /// A link supports multiple values only through its resolved target, so an unresolved link
        /// counts as single-valued.
        /// </summary>
        public bool SupportsMultipleValues
        {
            get
            {
                if(Selector is SelectorList)
                    return true;
                if(Selector is SelectorRawExtended)
                    return true;
                return Selector is SelectorLink && (_linked != null && _linked.SupportsMultipleValues);
            }
        }
        public PersNodeField(PersNode parentNode)
            : base(parentNode)
        {
            _value = new ulong[1];
            _default = new ulong[1];

            _bits = 8;
            _sel = new SelectorRaw();

            _linked = null;
        }

        /// <summary>
        /// Returns the value as a string, based on current selector settings.
        /// </summary>
        public string GetFormattedValue()
        {
            return GetFormattedValue(Value);
        }

        /// <summary>
        /// charCount is the byte count rounded up. For example, 12 bits gives 2 bytes and the
        /// format X4, so 0xAB prints as 0x00AB.
        /// </summary>
        private string GetFormattedValue(ulong[] val)
        {
            int charCount = (int)Math.Ceiling(NumBits / 8d);

            if(Selector is SelectorRaw)
                return "0x" + val[0].ToString("X" + charCount * 2);

            if(Selector is SelectorNumber)
            {
                if(((SelectorNumber)Selector).Hexadecimal)
                    return "0x" + val[0].ToString("X");
                return val[0].ToString();
            }

            // Shows the option whose value matches first. A value with no matching option falls
            // back to bare hex.
            if(Selector is SelectorDropdown)
            {
                SelectorDropdown sel = (SelectorDropdown)Selector;
                for(int i = 0; i < sel.Values.Length; i++)
                    if(val[0] == sel.Values[i])
                        return sel.Options[i];
                return "0x" + val[0].ToString("X");
            }

            // Prints True only when the value equals OnValue. Every other value, including one
            // that is neither the on nor the off value, prints False.
            if(Selector is SelectorCheckbox)
            {
                ulong on = ((SelectorCheckbox)Selector).OnValue;
                return (val[0] == on).ToString();
            }

            if(Selector is SelectorList)
            {
                string str = "[";
                for(int i = 0; i < val.Length; i++)
                {
                    if(i != 0)
                        str += ", ";
                    str += val[i].ToString(((SelectorList)Selector).Hex ? "X" : "d");
                }
                return str + "]";
            }

            // The low byte of each element is treated as one ASCII character, and trailing NULs
            // are trimmed before quoting. For example, [0x48, 0x69, 0] gives "Hi".
            if(Selector is SelectorRawExtended)
            {
                var bytes = new byte[val.Length];
                for(int i = 0; i < val.Length; ++i)
                    bytes[i] = (byte)val[i];
                var str = Encoding.ASCII.GetString(bytes);
                return "\"" + str.TrimEnd('\0') + "\"";
            }

            // Formats this node's own values with the linked node's selector rules, not the
            // target's values.
            if(Selector is SelectorLink)
            {
                if(LinkedNode == null)
                    return "Null";
                return LinkedNode.GetFormattedValue(val);
            }

            if(Selector is SelectorFloatingPoint)
                return GenFunctions.UlongToFloat(val[0]).ToString();

            return "";
        }

        /// <summary>
        /// Only the default array is written, and FromXml loads it into both the default and the
        /// current value.
        /// </summary>
        public override void WriteXml(XmlTextWriter pOut)
        {
            UpdateInfoFromLink();
            pOut.WriteStartElement("field");
            pOut.WriteElementString("name", _name.Trim());
            pOut.WriteElementString("shortName", _shortName.Trim());
            pOut.WriteElementString("desc", _desc.Trim());
            pOut.WriteElementString("expert", _expert.ToString());
            pOut.WriteElementString("default", GenFunctions.FormatUlongList(_default));
            // The bit width is omitted for linked fields because it comes from the link target.
            if(LinkedNode == null)
                pOut.WriteElementString("bits", _bits.ToString("X"));
            _sel.WriteXml(pOut);
            pOut.WriteEndElement();
        }

        /// <summary>
        /// Reads child elements until the closing field tag. Element names it does not recognise
        /// are passed over.
        /// </summary>
        public static PersNodeField FromXml(XmlTextReader pIn, PersNode parentNode)
        {
            PersNodeField nf = null;

            nf = new PersNodeField(parentNode);
            bool cont = true;
            while(cont && pIn.Read())
            {
                switch(pIn.NodeType)
                {
                    case XmlNodeType.Element:
                        switch(pIn.LocalName)
                        {
                            case "name":
                                nf._name = pIn.ReadString();
                                break;
                            case "shortName":
                                nf._shortName = pIn.ReadString();
                                break;
                            case "desc":
                                nf._desc = pIn.ReadString();
                                break;
                            case "expert":
                                nf._expert = bool.Parse(pIn.ReadString());
                                break;
                            case "value":
                            case "default": // Backwards compatibility with Personality versions pre-0.3
                                nf._default = GenFunctions.ParseUlongList(pIn.ReadString());
                                // The Value setter copies the array, so _value and _default do not
                                // share storage.
                                nf.Value = nf._default;
                                break;
                            case "bits":
                                nf._bits = (int)util.Parse(pIn.ReadString(), true);
                                break;
                            case "selector":
                                // Moves past the selector start tag so that Selector.FromXml
                                // starts on its content.
                                pIn.Read(); // Bounce past this, go to the next thing.
                                // Assigning _sel directly skips the Selector setter. There is no
                                // PathChanged subscription, no link resolution and no bit-width
                                // adjustment.
                                nf._sel = PersonalityEditor.Selector.FromXml(pIn);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        switch(pIn.LocalName)
                        {
                            case "field":
                                cont = false;
                                break;
                        }
                        break;
                }
            }

            return nf;
        }

        /// <summary>
        /// The selector is cloned and the link is resolved again for the copy. Like FromXml, this
        /// does not subscribe the copy to PathChanged.
        /// </summary>
        public override PersNode Clone()
        {
            UpdateInfoFromLink();
            PersNodeField nf = new PersNodeField(_parent);
            nf._parentCollection = _parentCollection;
            nf._name = _name ?? "";
            nf._shortName = _shortName ?? "";
            nf._desc = _desc ?? "";
            nf._expert = _expert;
            nf._bits = _bits;
            nf._value = GenFunctions.Clone(_value);
            nf._default = GenFunctions.Clone(_default);
            nf._sel = _sel.Clone();
            nf.RecalculateLink();
            return nf;
        }

        /// <summary>
        /// Returns the same instance, so changes made through the "copy" affect this node.
        /// </summary>
        public override PersNode ShallowCopy()
        {
            return this;
        }

        /// <summary>
        /// Writes every element at _bits width. Three 8-bit values give 24 bits, which matches
        /// GetNumBits.
        /// </summary>
        public override void AddBytes(BitWriter pOut)
        {
            UpdateInfoFromLink();
            foreach(ulong v in _value)
                pOut.Write(v, _bits);
        }

        public override ulong GetNumBits()
        {
            UpdateInfoFromLink();
            return (ulong)(_bits * _value.Length);
        }

        /// <summary>
        /// Returns 0 when this node is the target and otherwise its full bit size, so a caller
        /// summing the preceding nodes gets the target's offset.
        /// </summary>
        public override ulong GetBitOffset(PersNode pNode, out bool pReached)
        {
            if(this == pNode)
            {
                pReached = true;
                return 0ul;
            }
            pReached = false;
            return GetNumBits();
        }

        /// <summary>
        /// Reads as many elements as _value already holds. If the stream ends partway, the elements
        /// that remain keep their earlier contents.
        /// </summary>
        public override void SetValue(BitReader pIn)
        {
            UpdateInfoFromLink();
            for(int i = 0; i < _value.Length; ++i)
                try
                {
                    _value[i] = pIn.ReadUlong(_bits);
                }
                catch(EndOfStreamException)
                {
                }
        }

        /// <summary>
        /// Each reserved array adds at most one error, because the loop breaks at the first nonzero
        /// element. Single-value selectors must have exactly one value and one default.
        /// </summary>
        public override string[] CheckForValidity()
        {
            var arr = new System.Collections.ArrayList();
            if(IsReservedAbsolute)
            {
                for(int i = 0; i < Value.Length; ++i)
                    if(Value[i] != 0)
                    {
                        arr.Add(ERROR_STRING_RESERVED_NONZERO_VALUE);
                        break;
                    }
                for(int i = 0; i < Default.Length; ++i)
                    if(Default[i] != 0)
                    {
                        arr.Add(ERROR_STRING_RESERVED_NONZERO_DEFAULT);
                        break;
                    }
            }

            if(!SupportsMultipleValues)
            {
                if(Value.Length != 1)
                    arr.Add(ERROR_STRING_MULTIPLE_VALUES);
                if(Default.Length != 1)
                    arr.Add(ERROR_STRING_MULTIPLE_DEFAULTS);
            }
            return (string[])arr.ToArray(typeof(string));
        }

        /// <summary>
        /// Corrects each reported problem in place through the live arrays. An empty array becomes
        /// a single 0, and a longer one keeps only its first element.
        /// </summary>
        public override string[] Validate()
        {
            string[] errors = CheckForValidity();
            foreach(string e in errors)
                switch(e)
                {
                    case ERROR_STRING_RESERVED_NONZERO_VALUE:
                        for(int i = 0; i < Value.Length; ++i)
                            Value[i] = 0;
                        break;
                    case ERROR_STRING_RESERVED_NONZERO_DEFAULT:
                        for(int i = 0; i < Default.Length; ++i)
                            Default[i] = 0;
                        break;
                    case ERROR_STRING_MULTIPLE_VALUES:
                        if(Value.Length > 0)
                            Value = new[] { Value[0] };
                        else
                            Value = new[] { (ulong)0 };
                        break;
                    case ERROR_STRING_MULTIPLE_DEFAULTS:
                        if(Default.Length > 0)
                            Default = new[] { Default[0] };
                        else
                            Default = new[] { (ulong)0 };
                        break;
                }
            return errors;
        }

        #region Value Update Stuff

        private void SelectorLink_PathChanged(object pSender, EventArgs e)
        {
            RecalculateLink();
        }

        /// <summary>
        /// The link resolves only when the node belongs to a tree. A path that points to something
        /// other than a field leaves _linked null.
        /// </summary>
        public void RecalculateLink()
        {
            _linked = null;
            if(Tree != null && Selector != null && Selector is SelectorLink)
            {
                string path = ((SelectorLink)Selector).Path;
                PersNode node = Tree.GetNodeForUniqueId(path);
                _linked = node as PersNodeField;
            }
        }

        /// <summary>
        /// When the link changes, we need to recalculate the information
        /// about the node we're linking to.  This function does that.
        /// 
        /// Note that we do not recalcualte the value itself.  When the value
        /// is altered for a node, we do need to add to the undo buffer, but
        /// if we got called by an undo action, then we would add a SECOND
        /// undo step to the undo buffer that would undo the first undo step.
        /// 
        /// Basically, value never has to be changed on this end.  If this line
        /// is linked to another line with the value changing, we're just using
        /// different indeces of that list to set our value from here on out.
        /// 
        /// Summary: Call this function every once in awhile to make sure that the
        /// number of bits and length of the value/default lists are correct.
        /// After calling this function, _value and _default still won't get vals from
        /// _link, though, because if you called this when there were unsynchronized
        /// lens, you would be missing data.
        /// </summary>
        public void UpdateInfoFromLink()
        {
            // Lengths are resized to match the target while the shared prefix is kept and new
            // slots start at 0. For example, [a, b] linked to a four-element field becomes [a, b,
            // 0, 0].
            var node = LinkedNode;
            if(node != null)
            {
                _bits = node._bits;

                if(_value.Length != node._value.Length)
                {
                    var n = new ulong[node._value.Length];
                    for(int i = 0; i < Math.Min(_value.Length, n.Length); i++)
                        n[i] = _value[i];
                    _value = n;
                }
                if(_default.Length != node._default.Length)
                {
                    var n = new ulong[node._default.Length];
                    for(int i = 0; i < Math.Min(_default.Length, n.Length); i++)
                        n[i] = _default[i];
                    _default = n;
                }
            }
        }

        #endregion

        #region Compare Stuff
        public override bool Equals(PersNode pOther, bool pCheckProfile, bool pCheckData)
        {
            return EqualsSingle(pOther, pCheckProfile, pCheckData);
        }

        /// <summary>
        /// Both nodes sync with their links first, so widths and lengths are compared in their
        /// linked form. The profile check covers metadata, defaults and the selector, and the data
        /// check covers values only.
        /// </summary>
        public override bool EqualsSingle(PersNode pOther, bool pCheckProfile, bool pCheckData)
        {
            if(pOther == null || !(pOther is PersNodeField))
                return false;

            PersNodeField node = (PersNodeField)pOther;
            UpdateInfoFromLink();
            node.UpdateInfoFromLink();

            if(pCheckProfile)
            {
                if(node._name != _name || node._shortName != _shortName ||
                    node._desc != _desc || node._expert != _expert ||
                    node._bits != _bits || !GenFunctions.Equals(node._default, _default) ||
                    !node._sel.Equals(_sel))
                    return false;
            }
            if(pCheckData && !GenFunctions.Equals(node._value, _value))
                return false;
            return true;
        }
        #endregion
    }

    public static class StupidMicrosoft
    {
        /// <summary>
        /// Searches the whole subtree depth-first, so a node nested at any depth counts, not only
        /// direct children.
        /// </summary>
        public static bool ReallyContains(this System.Windows.Forms.TreeNodeCollection col, System.Windows.Forms.TreeNode node)
        {
            foreach(System.Windows.Forms.TreeNode child in col)
            {
                if(child == node || child.Nodes.ReallyContains(node))
                {
                    return true;
                }
            }

            return false;
        }
    }
    /// <summary>Represents a validation result of a field against selector.</summary>
    public class ValidationResult
    {
        /// <summary>Success severity value.</summary>
        public static readonly ValidationResult Success = new ValidationResult(ValidationResultSeverity.Success, null);
        /// <summary>Initializes a new instance of the <see cref="ValidationResult"/> class.</summary>
        /// <param name="severity">The severity.</param>
        /// <param name="error">The error.</param>
        public ValidationResult(ValidationResultSeverity severity, string error)
        {
            this.Severity = severity;
            this.Error = error;
        }
        /// <summary>Gets the severity of validation result.</summary>
        public ValidationResultSeverity Severity { get; private set; }
        /// <summary>Gets the error string.</summary>
        public string Error { get; private set; }
    }
}
