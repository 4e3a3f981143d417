/*
 * Holds per-port rule lists, keyed by port number, and turns them into binary appendix records or
 * back again. GetBytes emits one record per non-empty port, and GetNumBytes(port) predicts that
 * record's length, so the two must describe the same byte layout. SetBytes reads a single record
 * whose header has already been consumed, checks every marker, and adds the rules it finds under
 * the port the record id encodes. OnuRuleList wraps a list of concrete OnuRule objects behind the
 * interface list type, and OnuRule and its nested Clause each write and read their own fixed-size
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SharedControls;
using SharedControls.Panels;
using Utilities;

namespace PersonalityEditor {
    /// <summary>Represents a set of onu rules that are set per port (or global for port 0).</summary>
    public class OnuRuleSet : SortedDictionary<ushort, OnuRuleList>, IOnuRuleCollection, IAppendixItem {
        /// <summary>
        /// Per-rule framing bytes that are counted outside the rule itself: the branch byte (1),
        /// the leaf code (2) and the size byte (1).
        /// </summary>
        public const byte RuleOverhead = 4;
        /// <summary>
        /// A port number and its record id differ by this offset in both directions. For example,
        /// port 3 is written as record 20, and record 20 is read back as port 3.
        /// </summary>
        public const ushort PortRuleOffset = 17;
        public const byte Branch = 7;
        public const ushort UpstreamLeaf = 166;
        /// <summary>
        /// Port 0 uses the downstream leaf and direction 0, and every other port uses the upstream
        /// leaf and direction 1. Reader and writer both apply this choice.
        /// </summary>
        public const ushort DownStreamLeaf = UpstreamLeaf + 1;

        public OnuRuleSet(){}

        #region AppendixItem

        /// <summary>
        /// Sums the per-port sizes in key order. Empty ports contribute 0, which matches GetBytes
        /// skipping them.
        /// </summary>
        public uint GetNumBytes() {
            uint sum = 0;
            foreach(ushort port in Keys)
                sum += GetNumBytes(port);
            return sum;
        }

        /// <summary>
        /// Ports come out in ascending order because the base is a SortedDictionary. Each record is
        /// a 6-byte header (length, record id, zero), then each rule framed by branch, leaf, size
        /// and direction, then a 4-byte end marker.
        /// </summary>
        public void GetBytes(BitWriter writer) {
            foreach(ushort port in Keys) {
                if(this[port].Count > 0) {
                    // GetNumBytes(port) returns a ushort, so this writes a 2-byte length that
                    // covers the whole record, header included.
                    writer.Write(GetNumBytes(port));
                    writer.Write((ushort)(port + PortRuleOffset));
                    writer.Write((ushort)0);

                    foreach(OnuRule rule in this[port]) {
                        writer.Write(Branch);
                        writer.Write(port == 0 ? DownStreamLeaf : UpstreamLeaf);
                        // The size byte is the rule's GetNumBytes, which already counts the
                        // direction byte written next.
                        writer.Write((byte)rule.GetNumBytes());
                        writer.Write((byte)(port == 0 ? 0 : 1));
                        rule.GetBytes(writer);
                    }

                    // The end marker is branch, leaf and 0x80 in place of a size. SetBytes uses it
                    // to stop reading.
                    writer.Write(Branch);
                    writer.Write(port == 0 ? DownStreamLeaf : UpstreamLeaf);
                    writer.Write((byte)0x80);
                }
            }
        }

        /// <summary>
        /// The caller has already read the record header, and the reader sits just past it. Returns
        /// the number of bytes consumed, which equals header.Length on success.
        /// </summary>
        public ushort SetBytes(BitReader reader, AppendixHeader header) {
            ushort port = (ushort)(header.RecordId - PortRuleOffset);
            // Add throws on a key that already exists, so a second record for the same port fails
            // here.
            Add(port, new OnuRuleList());

            ushort index = (ushort)(sizeof(ushort) + sizeof(ushort) + sizeof(ushort)); // Skip length, record id and zero

            // index counts bytes from the start of the record and must land exactly on
            // header.Length at the end marker. If the loop runs out without finding the marker,
            // the method throws below.
            while(index < header.Length) {
                byte branch = reader.ReadByte();
                if(branch != Branch)
                    throw new FormatException("Branch Code Error: " + branch);
                ushort leaf = reader.ReadUshort();
                if(leaf != (port == 0 ? DownStreamLeaf : UpstreamLeaf))
                    throw new FormatException("Leaf Code Error: " + leaf);
                // The size byte is used only to spot the 0x80 end marker. A rule's length is taken
                // from its own clause count.
                byte size = reader.ReadByte();

                // This counts branch, leaf and size. The direction byte read next is counted
                // inside the 10 bytes that OnuRule.SetBytes reports.
                index += OnuRuleSet.RuleOverhead;

                if(size == 0x80) {
                    if(index != header.Length)
                        throw new FormatException("Length Field Error");
                    return index;
                }

                byte direction = reader.ReadByte();
                if(direction != (port == 0 ? 0 : 1))
                    throw new FormatException("Invalid Direction Error: " + direction);

                OnuRule rule = new OnuRule();
                // OnuRule.SetBytes returns 10 plus 10 per clause. A rule with two clauses
                // therefore advances index by 4 + 30.
                index += rule.SetBytes(reader, null);
                this[port].Add(rule);
            }

            throw new FormatException("Missing End Sequence");
        }

        /// <summary>
        /// Example: one rule with two clauses gives 30 + 4 = 34, plus 6 + 4 = 44 for the whole
        /// record. Throws KeyNotFoundException for a port that is not in the set.
        /// </summary>
        public ushort GetNumBytes(ushort port) {
            ushort sum = 0;
            foreach(OnuRule r in this[port])
                sum += (ushort)(r.GetNumBytes() + RuleOverhead);

            if(this[port].Count > 0)
                sum += 6 + 4; // Both port-field headers are only there if there are rules for that port.
            return sum;
        }
        #endregion

        #region IOnuRuleCollection
        /// <summary>
        /// Both Add overloads convert the incoming rules to OnuRule and store a new OnuRuleList,
        /// not the caller's list object.
        /// </summary>
        public void Add(ushort key, IList<IOnuRule> value) {
            base.Add(key, new OnuRuleList(value.TryConvert<IOnuRule, OnuRule>()));
        }

        public void Add(ushort key, IOnuRuleList value) {
            base.Add(key, new OnuRuleList(value.TryConvert<IOnuRule, OnuRule>()));
        }

        public new ICollection<ushort> Keys {
            get { return base.Keys; }
        }

        /// <summary>
        /// Reports false both when the key is absent and when the stored list is null.
        /// </summary>
        public bool TryGetValue(ushort key, out IOnuRuleList value) {
            value = ContainsKey(key) ? this[key] : null;
            return value != null;
        }

        public new ICollection<IOnuRuleList> Values {
            get { return base.Values.Convert<OnuRuleList, IOnuRuleList>(); }
        }

        public new IOnuRuleList this[ushort key] {
            get { return base[key]; }
            // Like Add, the setter stores a new OnuRuleList built from the converted rules, not
            // the given instance.
            set { base[key] = new OnuRuleList(value.TryConvert<IOnuRule, OnuRule>()); }
        }

        public void Add(KeyValuePair<ushort, IOnuRuleList> item) {
            base.Add(item.Key, new OnuRuleList(item.Value.TryConvert<IOnuRule, OnuRule>()));
        }

        /// <summary>
        /// Compares lists by reference. It is true only for the exact instance held in the set,
        /// such as one read back through the indexer.
        /// </summary>
        public bool Contains(KeyValuePair<ushort, IOnuRuleList> item) {
            return ContainsKey(item.Key) && this[item.Key] == item.Value;
        }

        /// <summary>
        /// Stops quietly when the array is full rather than throwing.
        /// </summary>
        public void CopyTo(KeyValuePair<ushort, IOnuRuleList>[] array, int arrayIndex) {
            foreach(var kvp in this) {
                if(arrayIndex >= array.Length)
                    break;
                array[arrayIndex++] = kvp;
            }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        /// <summary>
        /// Removes by key alone and ignores the value half of the pair.
        /// </summary>
        public bool Remove(KeyValuePair<ushort, IOnuRuleList> item) {
            return this.Remove(item.Key);
        }

        public new IEnumerator<KeyValuePair<ushort, IOnuRuleList>> GetEnumerator() {
            // The cast makes foreach bind to the base dictionary's enumerator. Iterating this
            // directly would resolve to this same method.
            foreach(var kvp in (SortedDictionary<ushort, OnuRuleList>)this)
                yield return new KeyValuePair<ushort, IOnuRuleList>(kvp.Key, kvp.Value);
        }
        #endregion
    }

    /// <summary>
    /// Overrides an IList(Of IOnuRule) with an IOnuRuleList with IList's methods.
    /// </summary>
    public class OnuRuleList : IOnuRuleList {
        /// <summary>
        /// This holds the list passed to the constructor, not a copy, so its owner shares the same
        /// storage.
        /// </summary>
        private IList<OnuRule> rules;

        public OnuRuleList()
            : this(new List<OnuRule>()) {
        }

        public OnuRuleList(IList<OnuRule> list) {
            this.rules = list;
        }

        #region IList(Of IOnuRule)

        /// <summary>
        /// Each list member forwards to the IOnuRule view that Convert produces over the stored
        /// OnuRule list.
        /// </summary>
        public int IndexOf(IOnuRule item) {
            return rules.Convert<OnuRule, IOnuRule>().IndexOf(item);
        }

        public void Insert(int index, IOnuRule item) {
            rules.Convert<OnuRule, IOnuRule>().Insert(index, item);
        }

        public IOnuRule this[int index] {
            get { return rules.Convert<OnuRule, IOnuRule>()[index]; }
            set { rules.Convert<OnuRule, IOnuRule>()[index] = value; }
        }
        public void RemoveAt(int index) {
            rules.Convert<OnuRule, IOnuRule>().RemoveAt(index);
        }
        #endregion

        #region ICollection(Of IOnuRule)

        public void Add(IOnuRule item) {
            rules.Convert<OnuRule, IOnuRule>().Add(item);
        }

        public bool Contains(IOnuRule item) {
            return rules.Convert<OnuRule, IOnuRule>().Contains(item);
        }

        public void CopyTo(IOnuRule[] array, int arrayIndex) {
            rules.Convert<OnuRule, IOnuRule>().CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly {
            get { return rules.Convert<OnuRule, IOnuRule>().IsReadOnly; }
        }

        public bool Remove(IOnuRule item) {
                return rules.Convert<OnuRule, IOnuRule>().Remove(item);
        }

        public void Clear() {
            rules.Convert<OnuRule, IOnuRule>().Clear();
        }

        public int Count {
            get { return rules.Convert<OnuRule, IOnuRule>().Count; }
        }
        #endregion

        #region IEnumerable(Of IOnuRule)
        public IEnumerator<IOnuRule> GetEnumerator() {
            return rules.Convert<OnuRule, IOnuRule>().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return rules.Convert<OnuRule, IOnuRule>().GetEnumerator();
        }
        #endregion
    }

    /// <summary>
    /// Implements an IOnuRule with a Clone method.
    /// </summary>
    public class OnuRule : IOnuRule, ICloneable, IAppendixItem {
        /// <summary>
        /// GetBytes writes 9 fixed bytes. The tenth byte counted here is the direction byte that
        /// OnuRuleSet writes just before the rule.
        /// </summary>
        public const ushort RuleSize = 10;
        public const ushort ClauseSize = 10;

        public OnuRuleFlags Flags { get; set; }
        public byte Precedence { get; set; }
        public OnuRuleAction Action { get; set; }
        public ushort ActionParameter { get; set; }
        public IList<Clause> Clauses { get; set; }

        /// <summary>
        /// The default precedence 0x0f is 15, the highest value SetBytes accepts.
        /// </summary>
        public OnuRule()
            : this(OnuRuleFlags.None, 0x0f, OnuRuleAction.ForwardUnaffected, 0, new List<Clause>()) {
        }

        public OnuRule(IOnuRule rule)
            : this(rule.Flags, rule.Precedence, rule.Action, rule.ActionParameter, rule.Clauses.TryConvert<IOnuRuleClause, Clause>()) {
        }

        public OnuRule(OnuRuleFlags flags, byte precedence, OnuRuleAction action, ushort actionParam, IList<Clause> clauses) {
            this.Flags = flags;
            this.Precedence = precedence;
            this.Action = action;
            this.ActionParameter = actionParam;
            this.Clauses = clauses;
        }

        public string ToString(IOnuPortInfo info) {
            return OnuRuleCommon.GetDescription(this, info);
        }

        #region IOnuRule::Clauses

        IList<IOnuRuleClause> IOnuRule.Clauses {
            get { return Clauses.Convert<Clause, IOnuRuleClause>(); }
        }
        #endregion

        #region AppendixItem
        /// <summary>
        /// Example: three clauses give 10 + 30 = 40. The result is cast to byte to match the single
        /// size byte that OnuRuleSet writes.
        /// </summary>
        public uint GetNumBytes() {
            return (byte)(RuleSize + (Clauses.Count * ClauseSize));
        }

        public void GetBytes(BitWriter writer) {
            writer.Write((byte)Flags);
            writer.Write(ActionParameter);
            // These three zero bytes match the three bytes that SetBytes reads and discards.
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write(Precedence);
            writer.Write((byte)Action);
            writer.Write((byte)Clauses.Count);

            foreach(Clause c in Clauses)
                c.GetBytes(writer);
        }

        /// <summary>
        /// The header argument is not used, and callers pass null. Parsed clauses are appended to
        /// the existing Clauses list.
        /// </summary>
        public ushort SetBytes(BitReader reader, AppendixHeader header) {
            ushort ret = 0;

            Flags = (OnuRuleFlags)reader.ReadByte();
            ActionParameter = reader.ReadUshort();
            reader.ReadByte();
            reader.ReadByte();
            reader.ReadByte();
            Precedence = reader.ReadByte();
            // Precedence is limited to 0–15. Anything larger aborts the read, and the fields
            // already set on this rule keep their new values.
            if(Precedence > 15)
                throw new Exception("Invalid Rule Precedence: " + Precedence);
            Action = (OnuRuleAction)reader.ReadByte();
            byte size = reader.ReadByte();

            ret += RuleSize;

            for(byte i = 0; i < size; i++) {
                Clause c = new Clause();
                ret += c.SetBytes(reader, null);
                Clauses.Add(c);
            }

            return ret;
        }
        #endregion

        public void Clear() {
            Clauses.Clear();
        }

        #region ICloneable Members
        /// <summary>
        /// Each clause is copied into a new Clause object, so edits to the clone's clauses leave
        /// the original untouched.
        /// </summary>
        public object Clone() {
            OnuRule rule = new OnuRule();
            rule.Flags = Flags;
            rule.Precedence = Precedence;
            rule.Action = Action;
            rule.ActionParameter = ActionParameter;
            foreach(Clause oldClause in Clauses) {
                Clause newClause = new Clause();
                newClause.FieldSelect = oldClause.FieldSelect;
                newClause.MatchValue = oldClause.MatchValue;
                newClause.Operator = oldClause.Operator;
                rule.Clauses.Add(newClause);
            }
            return rule;
        }
        #endregion

        #region Clause
        /// <summary>
        /// Represents an OnuRule.Clause that implements the IOnuRule.Clause interface.
        /// </summary>
        public class Clause : IOnuRuleClause, IAppendixItem {
            public byte FieldSelect { get; set; }
            public ulong MatchValue { get; set; }
            public FilterOperator Operator { get; set; }

            public Clause()
                : this(0, 0, FilterOperator.Equal) {
            }

            public Clause(byte field, ulong match, FilterOperator op) {
                this.FieldSelect = field;
                this.MatchValue = match;
                this.Operator = op;
            }

            #region AppendixItem

            public uint GetNumBytes() {
                return ClauseSize;
            }

            /// <summary>
            /// Writes 1 + 8 + 1 bytes, which is exactly ClauseSize.
            /// </summary>
            public void GetBytes(BitWriter writer) {
                writer.Write(FieldSelect);
                writer.Write(MatchValue);
                writer.Write((byte)Operator);
            }

            /// <summary>
            /// Always reports 10 bytes consumed, in step with GetBytes.
            /// </summary>
            public ushort SetBytes(BitReader reader, AppendixHeader header) {
                FieldSelect = reader.ReadByte();
                MatchValue = reader.ReadUlong();
                Operator = (FilterOperator)reader.ReadByte();
                return ClauseSize;
            }
            #endregion

            public void Clear() {
            }
        }
        #endregion

    }
}
