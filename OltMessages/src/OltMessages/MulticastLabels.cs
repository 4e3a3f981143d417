/*
 * Describes a multicast group label as a list of typed elements that AutoPacker packs and unpacks,
 * and gives that list add, remove, lookup and compare operations. Each element subclass carries a
 * classifier attribute holding one enum value, and an element's type field is matched against
 * these values to build the right subclass while unpacking. Every edit and lookup on a label is
 * passed on to HostUtilities.ProvMulticastGroup along with the label itself, so the logic for
 * changing the array lives there. Comparison sorts copies of both field lists by a fixed type rank
 * and then by value, and walks them pair by pair. The short string form instead follows the array
 * as stored.
 */
using System;
using System.Collections;
using AutoPacker;
using Utilities;

namespace OltMessages {
    #region Fields
    /// <summary>
    /// One label element. The type field is the classifier that picks which subclass unpacks the
    /// bytes that follow.
    /// </summary>
    public class MulticastLabelField: AutoPackable, IComparable, IUsesClassifier {
        /// <summary>
        /// The ClassifiedBy attribute ties this field to MulticastGroupLabelClassifierAttribute,
        /// the attribute every subclass below carries, so the value read here is what gets matched
        /// against each subclass's attribute argument.
        /// </summary>
        [ClassifiedBy(typeof(MulticastGroupLabelClassifierAttribute))]
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public MulticastLabelFieldType type;

        /// <summary>
        /// Orders by the raw enum value of type. This is not the canonical order that FieldComparer
        /// uses. obj must be a MulticastLabelField: any other object makes the as-cast null, and
        /// reading its type throws.
        /// </summary>
        public int CompareTo(object obj) {
            // No null check is made on the cast result, so a null argument throws as well.
            MulticastLabelField asaMulticastLabelField = obj as MulticastLabelField;
            // Both values pass through a byte cast and are then widened to ushort, so the
            // comparison is made on those byte values.
            ushort ourType = (byte) type;
            ushort typeHasType = (byte) asaMulticastLabelField.type;
            // The result is the sign of the ushort comparison, so two fields of the same type
            // compare as 0 whatever their payloads hold.
            return ourType.CompareTo(typeHasType);
        }
    }

    /// <summary>
    /// Allowed only on classes, so it can tag the element subclasses but not individual fields.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MulticastGroupLabelClassifierAttribute: ObjectClassifierAttribute {
        /// <summary>
        /// Takes the enum value that a subclass answers to; the base class stores it for matching.
        /// </summary>
        public MulticastGroupLabelClassifierAttribute(object classifier): base(classifier) { }
        /// <summary>
        /// The parameterless form names no value and is the one placed on the fallback subclass.
        /// </summary>
        public MulticastGroupLabelClassifierAttribute() : base() { }
    }

    /// <summary>
    /// Fallback subclass for type values that no other subclass claims. Like the end marker, it
    /// ends continuous unpacking of the field list.
    /// </summary>
    [MulticastGroupLabelClassifier()]
    [EndContinuousUnpack]
    public class MulticastLabelFieldUnknown : MulticastLabelField { }

    /// <summary>
    /// Has no payload of its own, so it packs as the type field alone.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.EndOfLabel)]
    [EndContinuousUnpack]
    public class MulticastLabelFieldEnd: MulticastLabelField {
        /// <summary>
        /// Every subclass sets type in both constructors. That way instances built empty for
        /// unpacking and those built by callers carry the matching classifier value.
        /// </summary>
        public MulticastLabelFieldEnd() {
            this.type = MulticastLabelFieldType.EndOfLabel;
        }
    }

    /// <summary>
    /// Carries one ushort payload, packed after the inherited type field.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Domain)]
    public class MulticastLabelFieldDomain: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public ushort domainId;

        /// <summary>
        /// The value constructor is the one the AddDomain helper calls.
        /// </summary>
        public MulticastLabelFieldDomain(ushort domainId) {
            this.type = MulticastLabelFieldType.Domain;
            this.domainId = domainId;
        }
        /// <summary>
        /// Leaves domainId at 0; when unpacking, the payload is filled in after construction.
        /// </summary>
        public MulticastLabelFieldDomain() {
            this.type = MulticastLabelFieldType.Domain;
        }
    }

    /// <summary>
    /// Carries one ushort VLAN id after the type field; its constructors follow the Domain pattern.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Vid)]
    public class MulticastLabelFieldVid: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public ushort vid;

        /// <summary>
        /// The AddVid helper calls this form.
        /// </summary>
        public MulticastLabelFieldVid(ushort vid) {
            this.type = MulticastLabelFieldType.Vid;
            this.vid = vid;
        }
        public MulticastLabelFieldVid() {
            this.type = MulticastLabelFieldType.Vid;
        }
    }

    /// <summary>
    /// Payload is an IpAddress; how many bytes it packs to depends on that type.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Ipv4Da)]
    public class MulticastLabelFieldIpv4Da: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public IpAddress da;

        /// <summary>
        /// The reference is stored as passed, not copied here.
        /// </summary>
        public MulticastLabelFieldIpv4Da(IpAddress da) {
            this.type = MulticastLabelFieldType.Ipv4Da;
            this.da = da;
        }
        /// <summary>
        /// Leaves da null until unpacking sets it.
        /// </summary>
        public MulticastLabelFieldIpv4Da() {
            this.type = MulticastLabelFieldType.Ipv4Da;
        }
    }

    /// <summary>
    /// Source-address form of the IPv4 element; it ranks before Ipv4Da in FieldComparer.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Ipv4Sa)]
    public class MulticastLabelFieldIpv4Sa: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public IpAddress sa;

        public MulticastLabelFieldIpv4Sa(IpAddress sa) {
            this.type = MulticastLabelFieldType.Ipv4Sa;
            this.sa = sa;
        }
         /// <summary>
         /// Leaves sa null until unpacking sets it.
         /// </summary>
         public MulticastLabelFieldIpv4Sa() {
            this.type = MulticastLabelFieldType.Ipv4Sa;
        }
    }

    /// <summary>
    /// Payload is an Ipv6Address; the field name da is shared with the IPv4 form but the type
    /// differs.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Ipv6Da)]
    public class MulticastLabelFieldIpv6Da: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public Ipv6Address da;

        /// <summary>
        /// The AddIpv6Da helper calls this form.
        /// </summary>
        public MulticastLabelFieldIpv6Da(Ipv6Address da) {
            this.type = MulticastLabelFieldType.Ipv6Da;
            this.da = da;
        }
        public MulticastLabelFieldIpv6Da() {
            this.type = MulticastLabelFieldType.Ipv6Da;
        }
    }

    /// <summary>
    /// IPv6 source-address element; it ranks 4, between Ipv4Da and Ipv6Da.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.Ipv6Sa)]
    public class MulticastLabelFieldIpv6Sa: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public Ipv6Address sa;

        /// <summary>
        /// The AddIpv6Sa helper calls this form.
        /// </summary>
        public MulticastLabelFieldIpv6Sa(Ipv6Address sa) {
            this.type = MulticastLabelFieldType.Ipv6Sa;
            this.sa = sa;
        }
        public MulticastLabelFieldIpv6Sa() {
            this.type = MulticastLabelFieldType.Ipv6Sa;
        }
    }

    /// <summary>
    /// Payload is an SsmMode value; its ordering in FieldComparer comes from SsmMode's own
    /// CompareTo.
    /// </summary>
    [MulticastGroupLabelClassifier(MulticastLabelFieldType.SsmMode)]
    public class MulticastLabelFieldSsmMode: MulticastLabelField {
        [MessageField(PackAttributes.AlwaysPackUnpack)]
        public SsmMode ssm;

        /// <summary>
        /// The AddSsmMode helper calls this form.
        /// </summary>
        public MulticastLabelFieldSsmMode(SsmMode ssm) {
            this.type = MulticastLabelFieldType.SsmMode;
            this.ssm = ssm;
        }
        public MulticastLabelFieldSsmMode() {
            this.type = MulticastLabelFieldType.SsmMode;
        }
    }    
    #endregion

    /// <summary>
    /// A multicast group label made of a list of typed fields. Fields are packed in array order,
    /// and each element is classified by its own type.
    /// </summary>
    public class LabelMulticastGroup: AutoPackable, IComparable {
        #region Change list operations
        /// <summary>
        /// Starting from an empty array rather than null means a new label's loops see zero
        /// elements and CompareTo can copy the array without error.
        /// </summary>
        [MessageField(PackAttributes.AlwaysPackUnpack | PackAttributes.ListElementsClassifiedByOwned)]
        public MulticastLabelField[] fields = new MulticastLabelField[0];
        
        public LabelMulticastGroup() { }
        /// <summary>
        /// The caller's array is kept as given, in the caller's order; no arranging, type sorting
        /// or end marker is applied here.
        /// </summary>
        public LabelMulticastGroup(params MulticastLabelField[] fields) {
            this.fields = fields;
        }

        /// <summary>
        /// Reordering is done entirely by ProvMulticastGroup, which receives this label and works
        /// on its fields array.
        /// </summary>
        public void ArrangeFields() {
            HostUtilities.ProvMulticastGroup.ArrangeFields(this);
        }

        /// <summary>
        /// A one-type wrapper over HasFields; the typed properties below do the same with a fixed
        /// type each.
        /// </summary>
        public bool HasField(MulticastLabelFieldType field) {
            return HostUtilities.ProvMulticastGroup.HasFields(this, field);
        }
        /// <summary>
        /// Each Has property asks about a single fixed type, so adding a new element type needs a
        /// matching property here.
        /// </summary>
        public bool HasDomain {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Domain);
            }
        }
        public bool HasVid {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Vid);
            }
        }
        public bool HasIpv4Sa {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Ipv4Sa);
            }
        }
        public bool HasIpv4Da {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Ipv4Da);
            }
        }
        public bool HasIpv6Sa {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Ipv6Sa);
            }
        }
        public bool HasIpv6Da {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.Ipv6Da);
            }
        }
        public bool HasSsmMode {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.SsmMode);
            }
        }
        public bool HasEndOfLabel {
            get {
                return HostUtilities.ProvMulticastGroup.HasFields(this, MulticastLabelFieldType.EndOfLabel);
            }
        }

        /// <summary>
        /// Returns the base type; the typed getters below narrow the result with an as-cast.
        /// </summary>
        public MulticastLabelField GetField(MulticastLabelFieldType type) {
            return HostUtilities.ProvMulticastGroup.GetField(this, type);
        }
        /// <summary>
        /// The as-cast gives null when the lookup returns null or an element that is not a
        /// MulticastLabelFieldDomain, so check the result before reading domainId.
        /// </summary>
        public MulticastLabelFieldDomain GetDomain {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Domain)
                    as MulticastLabelFieldDomain;
            }
        }
        /// <summary>
        /// Same narrowing as GetDomain; the result is null when no matching element is returned.
        /// </summary>
        public MulticastLabelFieldVid GetVid {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Vid)
                    as MulticastLabelFieldVid;
            }
        }
        public MulticastLabelFieldIpv4Sa GetIpv4Sa {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Ipv4Sa)
                    as MulticastLabelFieldIpv4Sa;
            }
        }
        public MulticastLabelFieldIpv4Da GetIpv4Da {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Ipv4Da)
                    as MulticastLabelFieldIpv4Da;
            }
        }
        public MulticastLabelFieldIpv6Sa GetIpv6Sa {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Ipv6Sa)
                    as MulticastLabelFieldIpv6Sa;
            }
        }
        public MulticastLabelFieldIpv6Da GetIpv6Da {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.Ipv6Da)
                    as MulticastLabelFieldIpv6Da;
            }
        }
        public MulticastLabelFieldSsmMode GetSsmMode {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.SsmMode)
                    as MulticastLabelFieldSsmMode;
            }
        }
        /// <summary>
        /// The end marker carries no payload, so this getter is useful mainly as a presence check.
        /// </summary>
        public MulticastLabelFieldEnd GetEndOfLabel {
            get {
                return HostUtilities.ProvMulticastGroup.GetField(this, MulticastLabelFieldType.EndOfLabel)
                    as MulticastLabelFieldEnd;
            }
        }

        /// <summary>
        /// Removal is done by ProvMulticastGroup; the typed Remove methods below each pass one
        /// fixed type.
        /// </summary>
        public void RemoveField(MulticastLabelFieldType type) {
            HostUtilities.ProvMulticastGroup.RemoveField(this, type);
        }
        public void RemoveDomain() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Domain);
        }
        public void RemoveVid() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Vid);
        }
        public void RemoveIpv4Sa() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Ipv4Sa);
        }
        public void RemoveIpv4Da() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Ipv4Da);
        }
        public void RemoveIpv6Sa() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Ipv6Sa);
        }
        public void RemoveIpv6Da() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.Ipv6Da);
        }
        public void RemoveSsmMode() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.SsmMode);
        }
        public void RemoveEndOfLabel() {
            HostUtilities.ProvMulticastGroup.RemoveField(this, MulticastLabelFieldType.EndOfLabel);
        }

        /// <summary>
        /// Unlike AddFieldInOrder, this passes the field without any type ordering asked for.
        /// </summary>
        public void AddField(MulticastLabelField field) {
            HostUtilities.ProvMulticastGroup.AddField(this, field);
        }

        /// <summary>
        /// The argument order differs from the helper's: this takes (field, idx) and passes them on
        /// as (this, idx, field).
        /// </summary>
        public void AddField(MulticastLabelField field, int idx) {
            HostUtilities.ProvMulticastGroup.AddField(this, idx, field);
        }
        /// <summary>
        /// The Add helpers below all insert by type order, not by appending.
        /// </summary>
        public void AddFieldInOrder(MulticastLabelField field) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, field);
        }

        /// <summary>
        /// Each typed adder builds a new element through its value constructor, so the element's
        /// type matches its subclass before ProvMulticastGroup places it.
        /// </summary>
        public void AddDomain(ushort domainId) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldDomain(domainId));
        }

        public void AddVid(ushort vid) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldVid(vid));
        }
        public void AddIpv4Sa(IpAddress sa) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldIpv4Sa(sa));
        }
        public void AddIpv4Da(IpAddress da) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldIpv4Da(da));
        }
        public void AddIpv6Sa(Ipv6Address sa) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldIpv6Sa(sa));
        }
        public void AddIpv6Da(Ipv6Address da) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldIpv6Da(da));
        }
        public void AddSsmMode(SsmMode ssm) {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldSsmMode(ssm));
        }
        /// <summary>
        /// Adding the end marker in order puts it where ProvMulticastGroup's ordering places it.
        /// </summary>
        public void AddEndOfLabel() {
            HostUtilities.ProvMulticastGroup.AddFieldInOrder(this, new MulticastLabelFieldEnd());
        }
        #endregion

        #region IsLabelEqualTo
        #region FieldComparer class
        /// <summary>
        /// Gives a canonical order: first by type rank (see GetFieldTypeValue), then by the field's
        /// value within the same type.
        /// </summary>
        private class FieldComparer: IComparer {
            /// <summary>
            /// Non-generic IComparer so it can be handed to ArrayList.Sort, which passes elements
            /// as object.
            /// </summary>
            public int Compare(object x, object y) {
                // Both elements must be label fields; anything else in the list aborts the sort.
                if ((x is MulticastLabelField) == false ||
                    (y is MulticastLabelField) == false) {
                    // Thrown from inside ArrayList.Sort, which reports a comparer failure as an
                    // InvalidOperationException wrapping this one.
                    throw new ApplicationException("non-MulticastLabelField type found in fields");
                }
                MulticastLabelField fieldX = x as MulticastLabelField;
                MulticastLabelField fieldY = y as MulticastLabelField;
                return CompareFields(fieldX, fieldY);
            }
            
            /// <summary>
            /// Used both by Compare during sorting and directly by the pair-by-pair loop in
            /// CompareTo, so both see the same order.
            /// </summary>
            public static int CompareFields(MulticastLabelField fieldX, MulticastLabelField fieldY) {
                // A nonzero result is a rank difference and can be larger than 1, e.g. Domain
                // against SsmMode gives 0 - 6 = -6.
                int typeValue = CompareFieldTypes(fieldX.type, fieldY.type);
                if (typeValue != 0) {
                    return typeValue;
                }
                // Only reached when both types are equal, so the casts below match. An
                // unknown-type field throws here.
                switch (fieldX.type) {
                    case MulticastLabelFieldType.Domain:
                        MulticastLabelFieldDomain domainX = fieldX as MulticastLabelFieldDomain;
                        MulticastLabelFieldDomain domainY = fieldY as MulticastLabelFieldDomain;
                        // ushort comparison: Domain(3) against Domain(5) gives a negative result,
                        // so Domain(3) sorts first.
                        return domainX.domainId.CompareTo(domainY.domainId);
                    case MulticastLabelFieldType.Vid:
                        MulticastLabelFieldVid vidX = fieldX as MulticastLabelFieldVid;
                        MulticastLabelFieldVid vidY = fieldY as MulticastLabelFieldVid;
                        // Two Vid elements order by their numeric id, e.g. Vid(10) before Vid(20).
                        return vidX.vid.CompareTo(vidY.vid);
                    case MulticastLabelFieldType.Ipv4Da:
                        MulticastLabelFieldIpv4Da daX = fieldX as MulticastLabelFieldIpv4Da;
                        MulticastLabelFieldIpv4Da daY = fieldY as MulticastLabelFieldIpv4Da;
                        // Address elements order by the address type's own CompareTo.
                        return daX.da.CompareTo(daY.da);
                    case MulticastLabelFieldType.Ipv6Da:
                        MulticastLabelFieldIpv6Da ipv6DaX = fieldX as MulticastLabelFieldIpv6Da;
                        MulticastLabelFieldIpv6Da ipv6DaY = fieldY as MulticastLabelFieldIpv6Da;
                        return ipv6DaX.da.CompareTo(ipv6DaY.da);
                    case MulticastLabelFieldType.Ipv4Sa:
                        MulticastLabelFieldIpv4Sa saX = fieldX as MulticastLabelFieldIpv4Sa;
                        MulticastLabelFieldIpv4Sa saY = fieldY as MulticastLabelFieldIpv4Sa;
                        return saX.sa.CompareTo(saY.sa);
                    case MulticastLabelFieldType.SsmMode:
                        MulticastLabelFieldSsmMode ssmModeX = fieldX as MulticastLabelFieldSsmMode;
                        MulticastLabelFieldSsmMode ssmModeY = fieldY as MulticastLabelFieldSsmMode;
                        return ssmModeX.ssm.CompareTo(ssmModeY.ssm);
                    case MulticastLabelFieldType.Ipv6Sa:
                        MulticastLabelFieldIpv6Sa ipv6SaX = fieldX as MulticastLabelFieldIpv6Sa;
                        MulticastLabelFieldIpv6Sa ipv6SaY = fieldY as MulticastLabelFieldIpv6Sa;
                        return ipv6SaX.sa.CompareTo(ipv6SaY.sa);
                    // Any two end markers count as equal.
                    case MulticastLabelFieldType.EndOfLabel:
                        // End markers have no payload, so there is nothing further to compare.
                        return 0;
                    default:
                        throw new ApplicationException("Unknown type");
                }
            }

            /// <summary>
            /// The ranks are 0..7, so the subtraction cannot overflow. For example, Vid against
            /// Ipv4Da gives 1 - 3 = -2.
            /// </summary>
            public static int CompareFieldTypes(MulticastLabelFieldType a, MulticastLabelFieldType b) {
                // A negative result means a ranks before b; zero means the two types are the same.
                return GetFieldTypeValue(a)-GetFieldTypeValue(b);
            }

            /// <summary>
            /// Rank order: Domain, Vid, Ipv4Sa, Ipv4Da, Ipv6Sa, Ipv6Da, SsmMode, EndOfLabel. Note
            /// that SA ranks before DA here. Any other type throws.
            /// </summary>
            public static int GetFieldTypeValue(MulticastLabelFieldType a) {
                // This rank sets the canonical order used in CompareTo; it does not follow the
                // numeric enum values.
                switch (a) {
                    case MulticastLabelFieldType.Domain:
                        return 0;
                    case MulticastLabelFieldType.Vid:
                        return 1;
                    case MulticastLabelFieldType.Ipv4Sa:
                        return 2;
                    case MulticastLabelFieldType.Ipv4Da:
                        return 3;
                    case MulticastLabelFieldType.Ipv6Sa:
                        return 4;
                    case MulticastLabelFieldType.Ipv6Da:
                        return 5;
                    case MulticastLabelFieldType.SsmMode:
                        return 6;
                    case MulticastLabelFieldType.EndOfLabel:
                        return 7;
                    default:
                        throw new ApplicationException ("Unknown type");
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Compares two labels independent of field order. A non-label object always sorts after
        /// this one.
        /// </summary>
        public int CompareTo(object obj) {
            // A null argument also fails the is test, so it too yields +1.
            if ((obj is LabelMulticastGroup) == false) {
                return +1;
            }
            // Sorting copies keeps this.fields in its packed order.
            ArrayList myFields = new ArrayList(this.fields);
            // The cast cannot fail because the is test above passed.
            ArrayList hisFields = new ArrayList(((LabelMulticastGroup)obj).fields);
            FieldComparer fieldComp = new FieldComparer();
            // Sorting both copies with the same comparer lines up labels that hold the same fields
            // in different orders: [Vid(10), Domain(3)] and [Domain(3), Vid(10)] both become
            // [Domain(3), Vid(10)] and compare as 0.
            myFields.Sort(fieldComp);
            hisFields.Sort(fieldComp);

            // If one sorted list is a prefix of the other, the shorter one sorts first. For
            // example, [Vid(10)] sorts before [Vid(10), Ipv4Da(x)] and returns -1.
            for (int i = 0; i < myFields.Count || i < hisFields.Count; ++i) {
                // This side ran out first while the other still has elements, so this label is the
                // shorter one.
                if (i == myFields.Count) {
                    return -1;
                }
                if (i == hisFields.Count) {
                    return +1;
                }
                // The first unequal pair decides, and its value is passed through as is, e.g.
                // Vid(10) against Ipv4Da(x) at the same position gives 1 - 3 = -2.
                int comp = FieldComparer.CompareFields((MulticastLabelField)myFields[i], (MulticastLabelField)hisFields[i]);
                if (comp != 0) {
                    return comp;
                }
            }
            // Reached only when both sorted lists have the same length and every pair compared as
            // 0.
            return 0;
        }
        #endregion
        
        /// <summary>
        /// Each known field adds a leading space, e.g. " Domain(3) VID(10)". An empty label gives
        /// "".
        /// </summary>
        public string GetAsShortString() {
            // Built by string concatenation in array order, not in the sorted order used by
            // CompareTo.
            string x = "";
            foreach (MulticastLabelField field in this.fields) {
                switch (field.type) {
                    case MulticastLabelFieldType.Domain:
                        // The value printed comes from the GetDomain lookup, not from the loop's
                        // own element. The same holds for the cases below.
                        x += " Domain(" + this.GetDomain.domainId.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.Vid:
                        // GetVid looks the element up by type, so a label with two Vid elements
                        // prints the one that lookup returns on both passes.
                        x += " VID(" + this.GetVid.vid.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.Ipv4Da:
                        x += " IPv4DA(" + this.GetIpv4Da.da.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.Ipv6Da:
                        x += " IPv6DA(" + this.GetIpv6Da.da.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.Ipv4Sa:
                        x += " IPv4SA(" + this.GetIpv4Sa.sa.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.Ipv6Sa:
                        x += " IPv6SA(" + this.GetIpv6Sa.sa.ToString() + ")";
                        break;
                    case MulticastLabelFieldType.SsmMode:
                        x += " SSMMode(" + this.GetSsmMode.ssm.ToString() + ")";
                        break;
                    case (MulticastLabelFieldType.EndOfLabel):
                        // The end marker has no payload, so only its name is printed.
                        x += " EndLabel";
                        break;
                    default:
                        // Unknown types get no leading space.
                        x += "UnknownLabelType(" + field.type + ")";
                        break;
                }
            }
            // Separator spaces lead each element, so a non-empty result starts with a space unless
            // its first element is of an unknown type.
            return x;
        }
    }
}
