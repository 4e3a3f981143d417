/*
 * Describes one message pair to the message framework: the request and response types, the numeric
 * ID 336, display names, a category, and a set of typed accessors for the message fields. Each
 * nested field descriptor receives a message as a plain Object, tests it against a fixed list of
 * Get, Set and Delete request and response types in a set order, casts on the first match, and
 * reads or writes one property. It throws ArgumentNullException for null and ArgumentException for
 * any other type. The field-list methods group these accessors: DomainId alone forms the ID and
 * request lists, and all 22 form the response list. Two converter lists link a Get request to Set
 * and Delete responses, and a Get response to Set and Delete requests, each by calling a
 * conversion method on the source object.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sealed, so these overrides are final. The class declares no fields, so two instances behave
    /// alike. The nested field classes are private, so callers reach them only as IFieldDescriptor
    /// values from the list methods and never by their concrete types.
    /// </summary>
    sealed class GetOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Type of the message that asks for one domain's settings. Only the DomainId accessor
        /// accepts it, and both request converters take it as their source.
        /// </summary>
        public override Type RequestType
        {
            // Returns the Type object itself, not an instance; callers that need a message must
            // create one from it.
            get { return typeof (GetOltIPMulticastDomainProxyProvisioningRequest); }
        }

        /// <summary>
        /// Type of the message that carries the settings back. It is the first type every accessor
        /// other than DomainId tests, and both response converters take it as their source.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof (GetOltIPMulticastDomainProxyProvisioningResponse); }
        }

        /// <summary>
        /// Fixed identifier for this message pair. It is one below 337 and 338, the numbers passed
        /// to the Set and Delete converters further down.
        /// </summary>
        public override ushort MessageID
        {
            // The value is a constant, so the same descriptor always reports the same ID no matter
            // which message object is in use.
            get { return (336); }
        }

        /// <summary>
        /// Spaceless form of the message name; LongName gives the spaced form of the same words.
        /// </summary>
        public override string ShortName
        {
            get { return "GetOltIPMulticastDomainProxyProvisioning"; }
        }

        public override string LongName
        {
            get { return "Get OLT IP Multicast Domain Proxy Provisioning"; }
        }

        /// <summary>
        /// The text covers provisioning management as a whole, which matches the accessors below:
        /// they also accept the Set and Delete message types, not just the Get pair.
        /// </summary>
        public override string Description
        {
            get { return "Manage OLT IGMP proxy provisioning per-domain"; }
        }

        /// <summary>
        /// Groups this message under Categories.Igmp; the value is read from that member on every
        /// call.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// Accessor for the domain ID. It is the only field that accepts all six message types:
        /// Get, Set and Delete, both request and response. It is also the only entry in the ID and
        /// request lists, so a Get request exposes nothing else through these accessors.
        /// </summary>
        private class DomainIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
            /// <summary>
            /// Matches the DomainId property name that the casts below read.
            /// </summary>
            public override string ShortName
            {
                get { return ("DomainId"); }
            }

            public override string LongName
            {
                get { return ("Domain ID"); }
            }

            public override string Description
            {
                get { return ("User-specified domain ID"); }
            }

            /// <summary>
            /// Tests parent against six types in this order: Get request, Get response, Set
            /// request, Set response, Delete request, Delete response. It casts on the first match
            /// and returns DomainId. IsAssignableFrom also accepts subclasses, so a derived message
            /// is read through its base type's property. Example: a Set response fails the first
            /// three tests and is read on the fourth.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                // Null is rejected first with ArgumentNullException naming parent. After this
                // branch parent is known to be non-null, so each later test depends only on its
                // type check.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId;
                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId;

                // Reached only when parent is non-null and matches none of the six types, such as
                // a message from another descriptor. No default value is returned.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the same six-way test in the same order as GetValue, so any type this
            /// accessor can read it can also write. Any ushort from 0 to 65535 is stored as given,
            /// with no range check.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    // The null check runs before any type test, so a null parent gives
                    // ArgumentNullException rather than the ArgumentException in the final else.
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId = value;
                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).DomainId = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningResponse)(parent)).DomainId = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the NNI port bitmap. It accepts three types only: the Get response, the Set
        /// request and the Delete request. A Get request, Set response or Delete response falls
        /// through to ArgumentException. This three-type set is shared by every accessor below
        /// except DomainId.
        /// </summary>
        private class NniPortBitmapResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                // Same spelling as the property on the three message types that the casts below
                // read.
                get { return ("NniPortBitmap"); }
            }

            public override string LongName
            {
                get { return ("Nni Port Bitmap"); }
            }

            public override string Description
            {
                get { return ("Bitmap of affected NNI ports"); }
            }

            /// <summary>
            /// Tests the Get response, then the Set request, then the Delete request. The 32-bit
            /// word comes back unchanged with no per-bit handling, so a stored 5 reads back as 5,
            /// with bits 0 and 2 set.
            /// </summary>
            public override uint GetValue(Object parent)
            {
                if (parent == null)
                {
                    // Null gets ArgumentNullException here, the same as every other accessor in
                    // this class, so callers can catch one exception type for a missing message.
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).NniPortBitmap;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).NniPortBitmap;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).NniPortBitmap;

                // Thrown for any non-null object outside the three types, including a Get request,
                // which exposes only DomainId here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirror of GetValue, with the same three types and order. The whole uint replaces the
            /// stored bitmap, so changing a single bit takes a GetValue, a bit operation on the
            /// result, and a SetValue.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).NniPortBitmap = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).NniPortBitmap = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).NniPortBitmap = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the EPON port bitmap as a 32-bit uint. It follows the same three-type
        /// pattern as the NNI bitmap and has no link to it; each bitmap is read and written on its
        /// own.
        /// </summary>
        private class EponPortBitmapResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return ("EponPortBitmap"); }
            }

            public override string LongName
            {
                get { return ("EPON Port Bitmap"); }
            }

            public override string Description
            {
                // Describes the field for display only; nothing in this class reads the text.
                get { return ("Bitmap of affected EPON ports"); }
            }

            /// <summary>
            /// Tests the Get response, the Set request and the Delete request in that order. The
            /// first assignable type wins, so the order would matter only if one of these types
            /// derived from another.
            /// </summary>
            public override uint GetValue(Object parent)
            {
                if (parent == null)
                {
                    // Same null guard as every accessor here; it runs before any type test.
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).EponPortBitmap;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).EponPortBitmap;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).EponPortBitmap;

                // Non-null objects of any other type end here, including the Set and Delete
                // responses, which this accessor does not read.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the given uint in the first matching type's EponPortBitmap. Values from 0 to
            /// 4294967295 are all accepted unchanged.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).EponPortBitmap = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).EponPortBitmap = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).EponPortBitmap = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the minimum bandwidth as a uint on the same three types. Its Description
        /// gives no unit, and the value passes through raw with no scaling.
        /// </summary>
        private class MinBwResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return ("MinBw"); }
            }

            public override string LongName
            {
                get { return ("Min Bw"); }
            }

            public override string Description
            {
                // The text gives no unit, so the accessor stores and returns the number exactly as
                // supplied.
                get { return ("Minimum guaranteed bandwidth"); }
            }

            /// <summary>
            /// Reads MinBw from the first match among the Get response, Set request and Delete
            /// request. Each field is read on its own, so nothing here compares MinBw with MaxBw or
            /// DefaultBw.
            /// </summary>
            public override uint GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MinBw;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinBw;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinBw;

                // Reached for non-null objects outside the three types; no fallback value is
                // returned.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes MinBw only. Setting it never changes MaxBw or DefaultBw, so any ordering
            /// between the three values is left to whoever fills them in.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MinBw = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinBw = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinBw = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the maximum bandwidth as a uint, with the same three types and order as
        /// MinBw.
        /// </summary>
        private class MaxBwResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return ("MaxBw"); }
            }

            public override string LongName
            {
                get { return ("Max Bw"); }
            }

            public override string Description
            {
                // Paired by meaning with MinBw; nothing in this accessor checks one against the
                // other.
                get { return ("Maximum allotted bandwidth"); }
            }

            /// <summary>
            /// Returns MaxBw from the Get response, Set request or Delete request, whichever
            /// matches first. For example, a Delete request fails the first two tests and is read
            /// on the third.
            /// </summary>
            public override uint GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MaxBw;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxBw;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxBw;

                // A Get request ends here, since it does not carry this field in these accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Any uint is stored as given. A MaxBw below MinBw is accepted here as well, because
            /// the two accessors are independent.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MaxBw = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxBw = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxBw = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the default bandwidth as a uint on the same three types.
        /// </summary>
        private class DefaultBwResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return ("DefaultBw"); }
            }

            public override string LongName
            {
                get { return ("Default Bw"); }
            }

            public override string Description
            {
                // Only the display text here describes this value as per-channel; the accessor
                // does no per-channel work and moves a single number.
                get { return ("Default per-channel bandwidth"); }
            }

            /// <summary>
            /// Reads DefaultBw through the same three-type test. The value is neither clamped to
            /// nor derived from MinBw or MaxBw.
            /// </summary>
            public override uint GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DefaultBw;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DefaultBw;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).DefaultBw;

                // Same failure path as the other three-type accessors: non-null and none of the
                // Get response, Set request or Delete request.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores DefaultBw as given on the first matching type and leaves every other field
            /// unchanged.
            /// </summary>
            public override void SetValue(Object parent, uint value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).DefaultBw = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).DefaultBw = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).DefaultBw = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the maximum group count as a ushort, so its range is 0 to 65535. It accepts
        /// the same three types as the other settings.
        /// </summary>
        private class MaxGroupsResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("MaxGroups"); }
            }

            public override string LongName
            {
                get { return ("Max Groups"); }
            }

            public override string Description
            {
                // The ushort type caps the stored count at 65535; no smaller limit is applied
                // here.
                get { return ("Maximum number of IGMP groups"); }
            }

            /// <summary>
            /// Reads MaxGroups from the first matching type. MaxGroups is declared before
            /// MinGroups, and the two field lists below keep that order.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MaxGroups;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxGroups;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxGroups;

                // Thrown for a non-null object of any other type; the three accepted types are the
                // only ones that carry MaxGroups here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes MaxGroups with no check against MinGroups; a value of 0 is stored like any
            /// other.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MaxGroups = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxGroups = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MaxGroups = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the minimum reserved group count as a ushort on the same three types.
        /// </summary>
        private class MinGroupsResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("MinGroups"); }
            }

            public override string LongName
            {
                get { return ("Min Groups"); }
            }

            public override string Description
            {
                // Paired by meaning with MaxGroups; nothing in this accessor compares the two.
                get { return ("Minimum number of reserved IGMP groups"); }
            }

            /// <summary>
            /// Same three-type test and order as MaxGroups. The value is returned as stored, from 0
            /// to 65535.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MinGroups;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinGroups;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinGroups;

                // Unmatched non-null objects end here, as in every accessor in this class.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes MinGroups only. Since MaxGroups is independent, a caller can store a minimum
            /// above the maximum through these two accessors.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).MinGroups = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinGroups = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).MinGroups = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the robustness count as a ushort on the three setting-bearing types.
        /// </summary>
        private class RobustnessCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("RobustnessCount"); }
            }

            public override string LongName
            {
                get { return ("Robustness Count"); }
            }

            public override string Description
            {
                // Only this display text ties the value to how many times messages are repeated;
                // the accessor itself only stores the number.
                get { return ("Number of times to duplicate messages"); }
            }

            /// <summary>
            /// Returns RobustnessCount from the Get response, Set request or Delete request. A
            /// value of 0 is returned like any other, with no substitution.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RobustnessCount;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RobustnessCount;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RobustnessCount;

                // Non-null objects that are none of the three types fail here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores any ushort without a range check, so 0 and 65535 are both accepted.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RobustnessCount = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RobustnessCount = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RobustnessCount = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the general query interval as a ushort on the same three types. The unit
        /// comes only from the Description.
        /// </summary>
        private class GeneralQueryIntervalResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("GeneralQueryInterval"); }
            }

            public override string LongName
            {
                get { return ("General Query Interval"); }
            }

            public override string Description
            {
                // By the stated 10 ms unit, a stored 12500 stands for 125 seconds, and the ushort
                // maximum of 65535 for 655.35 seconds. The accessor does no conversion.
                get { return ("How often to perform a general query (units: 10ms)"); }
            }

            /// <summary>
            /// Returns the raw count in 10 ms units. Callers converting to time multiply by 10 for
            /// milliseconds, so 300 means 3000 ms.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryInterval;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryInterval;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryInterval;

                // Thrown for any non-null object outside the Get response, Set request and Delete
                // request.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Takes the count in 10 ms units. To set 2 seconds a caller passes 200, not 2000;
            /// passing milliseconds would make the interval ten times longer.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryInterval = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryInterval = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryInterval = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the general query response timeout as a ushort, also counted in 10 ms units
        /// by its Description.
        /// </summary>
        private class GeneralQueryResponseTimeoutResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("GeneralQueryResponseTimeout"); }
            }

            public override string LongName
            {
                get { return ("General Query Response Timeout"); }
            }

            public override string Description
            {
                // At 10 ms per unit, 1000 stands for 10 seconds. This field's unit differs from
                // the 100 ms unit of GeneralQueryResponseWindow, so the two values cannot be
                // compared directly.
                get { return ("When sending query, wait this long for query responses (units: 10ms)"); }
            }

            /// <summary>
            /// Reads GeneralQueryResponseTimeout through the same three-type test and returns the
            /// raw count.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryResponseTimeout;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseTimeout;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseTimeout;

                // Same failure path as the other setting accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores the count as given. Example: 250 stands for 2.5 seconds by the 10 ms unit,
            /// and the largest value, 65535, for 655.35 seconds.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryResponseTimeout = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseTimeout = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseTimeout = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the general query response window as a ushort. Its Description uses 100 ms
        /// units, ten times coarser than the query interval and timeout fields.
        /// </summary>
        private class GeneralQueryResponseWindowResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("GeneralQueryResponseWindow"); }
            }

            public override string LongName
            {
                get { return ("General Query Response Window"); }
            }

            public override string Description
            {
                // At 100 ms per unit, 100 stands for 10 seconds, and the ushort maximum of 65535
                // for 6553.5 seconds. Mixing this field up with the 10 ms fields would be off by a
                // factor of ten.
                get { return ("When sending query, use this value as the maximum response time in the query message. (uints: 100ms)"); }
            }

            /// <summary>
            /// Returns GeneralQueryResponseWindow from the first matching type as a raw count in
            /// 100 ms units.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryResponseWindow;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseWindow;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseWindow;

                // Thrown for any non-null object outside the three accepted types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Takes the count in 100 ms units; passing 10 gives one second. No conversion or range
            /// check is done.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).GeneralQueryResponseWindow = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseWindow = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).GeneralQueryResponseWindow = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the startup query count as a ushort on the same three types.
        /// </summary>
        private class StartQueryCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("StartQueryCount"); }
            }

            public override string LongName
            {
                get { return ("Start Query Count"); }
            }

            public override string Description
            {
                // A count, not a time, so it has no unit scaling; the accessor moves the number
                // unchanged.
                get { return ("Number of startup queries to perform"); }
            }

            /// <summary>
            /// Reads StartQueryCount through the same three-type test. A value of 0 is returned as
            /// stored.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).StartQueryCount;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryCount;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryCount;

                // Non-null objects of any other type fail here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores any ushort from 0 to 65535 on the first matching type.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).StartQueryCount = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryCount = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryCount = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the startup query interval as a ushort. Unlike the general query fields,
        /// its Description gives no unit, so the value passes through raw.
        /// </summary>
        private class StartQueryIntervalResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("StartQueryInterval"); }
            }

            public override string LongName
            {
                get { return ("Start Query Interval"); }
            }

            public override string Description
            {
                // No unit is stated here, so this class gives no basis for converting the number
                // to a time.
                get { return ("How often to send startup queries"); }
            }

            /// <summary>
            /// Returns StartQueryInterval from the Get response, Set request or Delete request,
            /// whichever matches first.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).StartQueryInterval;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryInterval;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryInterval;

                // Same failure path as the other three-type accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes StartQueryInterval as given. It is independent of StartQueryCount, so either
            /// can be set without the other.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).StartQueryInterval = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryInterval = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).StartQueryInterval = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the last-member query count as a ushort on the same three types.
        /// </summary>
        private class LastMemQueryCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("LastMemQueryCount"); }
            }

            public override string LongName
            {
                get { return ("Last Mem Query Count"); }
            }

            public override string Description
            {
                // A count of queries, so the value has no time unit.
                get { return ("How many queries to send after a leave"); }
            }

            /// <summary>
            /// Reads LastMemQueryCount through the usual three-type test.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryCount;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryCount;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryCount;

                // Thrown for non-null objects outside the three accepted types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores any ushort without a check; 0 is accepted like other values.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryCount = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryCount = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryCount = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the last-member query interval as a ushort. Its Description gives no unit.
        /// </summary>
        private class LastMemQueryIntervalResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("LastMemQueryInterval"); }
            }

            public override string LongName
            {
                get { return ("Last Mem Query Interval"); }
            }

            public override string Description
            {
                // Display text only; the accessor applies no unit and no link to
                // LastMemQueryCount.
                get { return ("Frequency of LMQC queries"); }
            }

            /// <summary>
            /// Returns LastMemQueryInterval from the first matching type as stored.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryInterval;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryInterval;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryInterval;

                // Same failure path as the other setting accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes LastMemQueryInterval on the first matching type and leaves all other fields
            /// unchanged.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryInterval = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryInterval = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryInterval = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the last-member query response window as a ushort. Its Description text is
        /// the same as GeneralQueryResponseWindow's, including the 100 ms unit.
        /// </summary>
        private class LastMemQueryResponseWindowResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("LastMemQueryResponseWindow"); }
            }

            public override string LongName
            {
                get { return ("Last Mem Query Response Window"); }
            }

            public override string Description
            {
                // At 100 ms per unit, 10 stands for one second. Because the text matches the
                // general window's, only ShortName and LongName tell the two fields apart in a
                // display.
                get { return ("When sending query, use this value as the maximum response time in the query message. (uints: 100ms)"); }
            }

            /// <summary>
            /// Returns LastMemQueryResponseWindow as a raw count in 100 ms units.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryResponseWindow;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryResponseWindow;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryResponseWindow;

                // Thrown for any non-null object outside the three accepted types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Takes the count in 100 ms units; passing 5 gives half a second.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).LastMemQueryResponseWindow = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryResponseWindow = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).LastMemQueryResponseWindow = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the retransmit count as a ushort on the same three types.
        /// </summary>
        private class RexmitCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("RexmitCount"); }
            }

            public override string LongName
            {
                get { return ("Rexmit Count"); }
            }

            public override string Description
            {
                // A count, so no time unit applies; values from 0 to 65535 pass through.
                get { return ("Retransmit count"); }
            }

            /// <summary>
            /// Reads RexmitCount through the same ordered three-type test.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RexmitCount;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitCount;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitCount;

                // Non-null objects of any other type fail here.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores RexmitCount as given, independent of RexmitInterval.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RexmitCount = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitCount = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitCount = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the retransmit interval as a ushort. Its Description gives no unit.
        /// </summary>
        private class RexmitIntervalResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return ("RexmitInterval"); }
            }

            public override string LongName
            {
                get { return ("Rexmit Interval"); }
            }

            public override string Description
            {
                // No unit is stated, so the accessor moves the raw number and nothing here scales
                // it.
                get { return ("Retransmit interval"); }
            }

            /// <summary>
            /// Returns RexmitInterval from the Get response, Set request or Delete request.
            /// </summary>
            public override ushort GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RexmitInterval;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitInterval;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitInterval;

                // Same failure path as the other three-type accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RexmitInterval on the first matching type with no range check.
            /// </summary>
            public override void SetValue(Object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).RexmitInterval = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitInterval = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).RexmitInterval = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the option settings, typed as OltIgmpOptions rather than a number. Each
        /// read returns that value as a whole and each write replaces it as a whole.
        /// </summary>
        private class OptionBitsResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OltIgmpOptions>
        {
            public override string ShortName
            {
                get { return ("OptionBits"); }
            }

            public override string LongName
            {
                get { return ("Option Bits"); }
            }

            public override string Description
            {
                // Display text only; the individual options live inside OltIgmpOptions, and this
                // accessor does not look into them.
                get { return ("Optional behavior configuration"); }
            }

            /// <summary>
            /// Returns OptionBits from the first matching type. The value is handed back as the
            /// property yields it, with no per-option handling.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OltIgmpOptions GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).OptionBits;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).OptionBits;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).OptionBits;

                // Thrown for any non-null object outside the three accepted types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the given OltIgmpOptions to the first matching type's OptionBits. Nothing
            /// checks the options' contents before the assignment.
            /// </summary>
            public override void SetValue(Object parent, Ixnedex.Host.Messages.Tip.Structures.OltIgmpOptions value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).OptionBits = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).OptionBits = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).OptionBits = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the proxy IPv4 address, typed as Utilities.IpAddress, on the same three
        /// types.
        /// </summary>
        private class ProxyIPv4AddrResponseFieldDescriptor : FieldDescriptor<Utilities.IpAddress>
        {
            public override string ShortName
            {
                get { return ("ProxyIPv4Addr"); }
            }

            public override string LongName
            {
                // Shown as written; this is the display form of the name, and the casts do not use
                // it.
                get { return ("Proxy I Pv4 Addr"); }
            }

            public override string Description
            {
                get { return ("When proxy sends frames, uses this value as IP V4 address"); }
            }

            /// <summary>
            /// Returns ProxyIPv4Addr from the first matching type as the property yields it, with
            /// no parsing or formatting here.
            /// </summary>
            public override Utilities.IpAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).ProxyIPv4Addr;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv4Addr;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv4Addr;

                // Same failure path as the other three-type accessors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the given address to ProxyIPv4Addr. The setter does not test the value, so
            /// whatever the property accepts is stored.
            /// </summary>
            public override void SetValue(Object parent, Utilities.IpAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).ProxyIPv4Addr = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv4Addr = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv4Addr = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the proxy IPv6 address, typed as Utilities.Ipv6Address, on the same three
        /// types. It is independent of the IPv4 field, so either can be set alone.
        /// </summary>
        private class ProxyIPv6AddrResponseFieldDescriptor : FieldDescriptor<Utilities.Ipv6Address>
        {
            public override string ShortName
            {
                get { return ("ProxyIPv6Addr"); }
            }

            public override string LongName
            {
                get { return ("Proxy I Pv6 Addr"); }
            }

            public override string Description
            {
                // Display text only; the accessor does not parse or check the address.
                get { return ("When proxy sends frames, uses this value as IP V6 address"); }
            }

            /// <summary>
            /// Returns ProxyIPv6Addr from the Get response, Set request or Delete request,
            /// whichever matches first.
            /// </summary>
            public override Utilities.Ipv6Address GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).ProxyIPv6Addr;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv6Addr;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv6Addr;

                // Thrown for any non-null object outside the three accepted types.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the given value to ProxyIPv6Addr on the first matching type. This is the
            /// last field in both the full and the response field lists.
            /// </summary>
            public override void SetValue(Object parent, Utilities.Ipv6Address value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltIPMulticastDomainProxyProvisioningResponse)(parent)).ProxyIPv6Addr = value;
                else if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((SetOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv6Addr = value;
                else if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteOltIPMulticastDomainProxyProvisioningRequest)(parent)).ProxyIPv6Addr = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Converters that start from a Get request. The first turns it into a Set response tagged
        /// 337, and the second into a Delete response tagged 338. Each gets a display name and one
        /// of the static methods below as its conversion function. A new array and new converters
        /// are built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Array order is Set first, then Delete; callers that list the converters see them
                // in this order.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningRequest, SetOltIPMulticastDomainProxyProvisioningResponse>("To Set OLT IP Multicast Domain Proxy Provisioning Response", 337, ToSetResponse),
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningRequest, DeleteOltIPMulticastDomainProxyProvisioningResponse>("To Delete OLT IP Multicast Domain Proxy Provisioning Response", 338, ToDeleteResponse),
                };
            }
        }

        /// <summary>
        /// Converters that start from a Get response. The first turns it into a Set request tagged
        /// 337, and the second into a Delete request tagged 338. This mirrors the request
        /// converters, with request and response swapped on both sides.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Built fresh on each read, like the request converter array, so callers get a new
                // array on every access.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningResponse, SetOltIPMulticastDomainProxyProvisioningRequest>("To Set OLT IP Multicast Domain Proxy Provisioning Request", 337, ToSetRequest),
                    new MessageConverter<GetOltIPMulticastDomainProxyProvisioningResponse, DeleteOltIPMulticastDomainProxyProvisioningRequest>("To Delete OLT IP Multicast Domain Proxy Provisioning Request", 338, ToDeleteRequest),
                };
            }
        }

        /// <summary>
        /// Fits the request's own ToSetResponse call to the delegate shape the converter takes. The
        /// descriptor adds no steps before or after the call, so all conversion logic stays with
        /// the message type.
        /// </summary>
        static SetOltIPMulticastDomainProxyProvisioningResponse ToSetResponse(GetOltIPMulticastDomainProxyProvisioningRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Same forwarding pattern for the Delete response; the result is whatever the source's
        /// ToDeleteResponse returns.
        /// </summary>
        static DeleteOltIPMulticastDomainProxyProvisioningResponse ToDeleteResponse(GetOltIPMulticastDomainProxyProvisioningRequest source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Forwards to the Get response's ToSetRequest. This is the route by which values read back
        /// from a Get reply can become a Set request.
        /// </summary>
        static SetOltIPMulticastDomainProxyProvisioningRequest ToSetRequest(GetOltIPMulticastDomainProxyProvisioningResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Forwards to the Get response's ToDeleteRequest, the last of the four one-line adapters
        /// used by the converter lists.
        /// </summary>
        static DeleteOltIPMulticastDomainProxyProvisioningRequest ToDeleteRequest(GetOltIPMulticastDomainProxyProvisioningResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// All 22 accessors, DomainId first and the rest in declaration order. Only DomainId
        /// accepts a Get request, so applying every entry to a Get request would throw
        /// ArgumentException at the second entry. Each call creates new descriptor objects; the
        /// nested classes declare no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
                new NniPortBitmapResponseFieldDescriptor(),
                new EponPortBitmapResponseFieldDescriptor(),
                new MinBwResponseFieldDescriptor(),
                new MaxBwResponseFieldDescriptor(),
                new DefaultBwResponseFieldDescriptor(),
                new MaxGroupsResponseFieldDescriptor(),
                new MinGroupsResponseFieldDescriptor(),
                new RobustnessCountResponseFieldDescriptor(),
                new GeneralQueryIntervalResponseFieldDescriptor(),
                new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
                new GeneralQueryResponseWindowResponseFieldDescriptor(),
                new StartQueryCountResponseFieldDescriptor(),
                new StartQueryIntervalResponseFieldDescriptor(),
                new LastMemQueryCountResponseFieldDescriptor(),
                new LastMemQueryIntervalResponseFieldDescriptor(),
                new LastMemQueryResponseWindowResponseFieldDescriptor(),
                new RexmitCountResponseFieldDescriptor(),
                new RexmitIntervalResponseFieldDescriptor(),
                new OptionBitsResponseFieldDescriptor(),
                new ProxyIPv4AddrResponseFieldDescriptor(),
                new ProxyIPv6AddrResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// DomainId is the only ID field. It is also the only accessor that accepts all six message
        /// types, so it can be read from any message this class handles.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// A Get request is described by DomainId alone, which matches its accessors: only
        /// DomainIdIDFieldDescriptor accepts the Get request type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The same 22 accessors in the same order as GetAllFields. Every one of them accepts the
        /// Get response type, so each can be read from a reply without hitting ArgumentException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DomainIdIDFieldDescriptor(),
                new NniPortBitmapResponseFieldDescriptor(),
                new EponPortBitmapResponseFieldDescriptor(),
                new MinBwResponseFieldDescriptor(),
                new MaxBwResponseFieldDescriptor(),
                new DefaultBwResponseFieldDescriptor(),
                new MaxGroupsResponseFieldDescriptor(),
                new MinGroupsResponseFieldDescriptor(),
                new RobustnessCountResponseFieldDescriptor(),
                new GeneralQueryIntervalResponseFieldDescriptor(),
                new GeneralQueryResponseTimeoutResponseFieldDescriptor(),
                new GeneralQueryResponseWindowResponseFieldDescriptor(),
                new StartQueryCountResponseFieldDescriptor(),
                new StartQueryIntervalResponseFieldDescriptor(),
                new LastMemQueryCountResponseFieldDescriptor(),
                new LastMemQueryIntervalResponseFieldDescriptor(),
                new LastMemQueryResponseWindowResponseFieldDescriptor(),
                new RexmitCountResponseFieldDescriptor(),
                new RexmitIntervalResponseFieldDescriptor(),
                new OptionBitsResponseFieldDescriptor(),
                new ProxyIPv4AddrResponseFieldDescriptor(),
                new ProxyIPv6AddrResponseFieldDescriptor(),
            };
        }
    }
}
