/*
 * Describes the OnuInfoTlvTek structure to the message framework by giving its names, description
 * and category, and listing its fields. GetFields builds one nested field descriptor per field,
 * eighteen in all, in a fixed order. Each nested descriptor gets and sets one property on an
 * OnuInfoTlvTek passed in as a plain object. Every accessor follows the same guard sequence: a
 * null parent throws ArgumentNullException. A parent that is neither OnuInfoTlvTek nor a type
 * derived from it throws ArgumentException. Only then is the property read or written.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Holds no state of its own, so every answer is either a constant or a newly built object, and
    /// one instance can serve any number of OnuInfoTlvTek values.
    /// </summary>
    internal sealed class OnuInfoTlvTekDescriptor : StructureDescriptor<OnuInfoTlvTek>
    {
        #region StructureDescriptor<OnuInfoTlvTek> Members

        /// <summary>
        /// Gives the type name without spaces, and LongName gives a spaced, readable form; each
        /// nested field descriptor pairs its names the same way.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return ("OnuInfoTlvTek");
            }
        }
        public override string LongName
        {
            get
            {
                return ("ONU Info Tlv Tek");
            }
        }
        public override string Description
        {
            get
            {
                return ("Parameters for Ixnedex ONU information vendor-specific extensions");
            }
        }
        public override ICategory Category
        {
            get
            {
                // Uses the same category as OnuInfoTlvUnknownDescriptor, so known and unknown ONU
                // information TLVs are grouped together.
                return (Categories.OnuManagement);
            }
        }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // Returns null rather than a length-field object, so callers must handle a missing
                // length description for this structure.
                return (null);
            }
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The array size must equal the number of assignments below. Adding a field without
            // raising the size throws IndexOutOfRangeException. Raising the size without filling
            // the new slot leaves a null entry in the returned sequence.
            IFieldDescriptor[] fields = new IFieldDescriptor[18];

            fields[0] = new ExtensonVersionFieldDescriptor();
            fields[1] = new FirmwareVersionFieldDescriptor();
            fields[2] = new VendorInfoFieldDescriptor();
            fields[3] = new BaseMacFieldDescriptor();
            fields[4] = new MaxLinksFieldDescriptor();
            fields[5] = new NumPortsFieldDescriptor();
            fields[6] = new NumUpQueuesFieldDescriptor();
            fields[7] = new QueuesPerLinkUpFieldDescriptor();
            fields[8] = new QueueIncUpFieldDescriptor();
            fields[9] = new NumDnQueuesFieldDescriptor();
            fields[10] = new QueuesPerPortDnFieldDescriptor();
            fields[11] = new QueueIncDnFieldDescriptor();
            fields[12] = new UpBufAvailableFieldDescriptor();
            fields[13] = new DnBufAvailableFieldDescriptor();
            fields[14] = new JedecIdFieldDescriptor();
            fields[15] = new ChipIdFieldDescriptor();
            fields[16] = new ChipVersionFieldDescriptor();
            fields[17] = new LaserCapsFieldDescriptor();
            // Each call builds fresh descriptor instances and a fresh array, so a caller that
            // changes the returned array does not affect later calls.
            return (fields);
        }

        #endregion

        #region Pseudo-Private Classes

        /// <summary>
        /// Describes ExtensonVersion as an unsigned 16-bit value, range 0 to 65535. It has no
        /// DisplayMode override, so it uses whatever the base class gives.
        /// </summary>
        private sealed class ExtensonVersionFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("ExtensonVersion");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Extenson Version");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Extension version");
                }
            }

            #region FieldDescriptor<UInt16> Members

            /// <summary>
            /// The first test turns a null parent into ArgumentNullException. The second test uses
            /// IsAssignableFrom, so an OnuInfoTlvTek or any subclass passes. Any other object, for
            /// example a string, falls through to the ArgumentException at the end.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).ExtensonVersion);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// The write happens only after both guards pass, so a call that throws leaves the
            /// parent unchanged.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).ExtensonVersion = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes FirmwareVersion as an unsigned 16-bit value shown in hex, so a stored 258 is
        /// displayed as 0x0102 rather than in decimal.
        /// </summary>
        private sealed class FirmwareVersionFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("FirmwareVersion");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Firmware Version");
                }
            }
            public override string Description
            {
                get
                {
                    return ("The firmware version that the ONU is running");
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.Hex);
                }
            }

            #region FieldDescriptor<UInt16> Members

            /// <summary>
            /// Reads FirmwareVersion only after the same null and type guards used by every
            /// descriptor in this class.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).FirmwareVersion);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores the value as given; the full 0 to 65535 range is accepted, because nothing
            /// here checks it further.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).FirmwareVersion = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes VendorInfo as a bounded list of bytes shown in hex. It is the only field here
        /// whose value is a list rather than a single number or address.
        /// </summary>
        private sealed class VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override string ShortName
            {
                get
                {
                    return ("VendorInfo");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Vendor Info");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Vendor defined personality region");
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.Hex);
                }
            }

            #region FieldDescriptor<BoundedList<Byte>> Members

            /// <summary>
            /// Builds a new ListFieldInfo&lt;Byte&gt; on each call, with 64 passed for both
            /// constructor arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return (new ListFieldInfo<Byte>(64, 64));
            }
            /// <summary>
            /// Returns whatever the parent's VendorInfo property returns, so any changes made
            /// through the result depend on that property's behaviour.
            /// </summary>
            public override BoundedList<Byte> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).VendorInfo);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Only the parent is checked; the list value is not checked, so a null list goes
            /// straight to the VendorInfo setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Byte> value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).VendorInfo = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes BaseMac as a Utilities.MacAddress value. It has no DisplayMode override, so
        /// formatting is left to the base class and the MacAddress type.
        /// </summary>
        private sealed class BaseMacFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return ("BaseMac");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Base MAC");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Base ONU MAC address");
                }
            }

            #region FieldDescriptor<MacAddress> Members

            /// <summary>
            /// Hands back the parent's BaseMac unchanged, after the null and type guards.
            /// </summary>
            public override Utilities.MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).BaseMac);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).BaseMac = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes MaxLinks as a single byte, so values run from 0 to 255 and nothing beyond that
        /// can be stored.
        /// </summary>
        private sealed class MaxLinksFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("MaxLinks");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Max Links");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Maximum number of links");
                }
            }

            #region FieldDescriptor<Byte> Members

            /// <summary>
            /// Reads MaxLinks; an object that is not an OnuInfoTlvTek, even if it has a property of
            /// the same name, is rejected with ArgumentException.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).MaxLinks);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).MaxLinks = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes NumPorts as one byte, range 0 to 255; the description counts the EPON port in
        /// this total.
        /// </summary>
        private sealed class NumPortsFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("NumPorts");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Num Ports");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Number of ports including EPON port");
                }
            }

            #region FieldDescriptor<Byte> Members

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).NumPorts);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Writes NumPorts only for an OnuInfoTlvTek or subclass parent; no check ties the
            /// count to MaxLinks or the queue fields.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).NumPorts = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes NumUpQueues as one byte, the upstream counterpart of NumDnQueues further down.
        /// </summary>
        private sealed class NumUpQueuesFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("NumUpQueues");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Num Up Queues");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Total number of assignable upstream queues");
                }
            }

            #region FieldDescriptor<Byte> Members

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).NumUpQueues);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores the upstream queue total as given; nothing here checks it against
            /// QueuesPerLinkUp or QueueIncUp.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).NumUpQueues = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes QueuesPerLinkUp as one byte. Upstream queues are described per link, while the
        /// downstream counterpart, QueuesPerPortDn, is described per port.
        /// </summary>
        private sealed class QueuesPerLinkUpFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("QueuesPerLinkUp");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Queues Per Link Up");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Maximum number of queues per link upstream");
                }
            }

            #region FieldDescriptor<Byte> Members

            /// <summary>
            /// Reads QueuesPerLinkUp after the usual guards; a null parent throws before any type
            /// test runs.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).QueuesPerLinkUp);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).QueuesPerLinkUp = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes QueueIncUp as one byte, range 0 to 255, paired with QueueIncDn for the
        /// downstream direction.
        /// </summary>
        private sealed class QueueIncUpFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("QueueIncUp");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Queue Inc Up");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Queue increment upstream");
                }
            }

            #region FieldDescriptor<Byte> Members

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).QueueIncUp);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores QueueIncUp unchanged; a zero value is accepted here like any other byte.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).QueueIncUp = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes NumDnQueues as one byte, the downstream counterpart of NumUpQueues, with the
        /// same 0 to 255 range.
        /// </summary>
        private sealed class NumDnQueuesFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("NumDnQueues");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Num Dn Queues");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Total number of assignable downstream queues");
                }
            }

            #region FieldDescriptor<Byte> Members

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).NumDnQueues);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Writes NumDnQueues only after both guards pass, so a wrong-typed parent is never
            /// partly updated.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).NumDnQueues = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes QueuesPerPortDn as one byte; its count is per port, unlike the per-link
        /// upstream QueuesPerLinkUp.
        /// </summary>
        private sealed class QueuesPerPortDnFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("QueuesPerPortDn");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Queues Per Port Dn");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Maximum number of queues per port downstream");
                }
            }

            #region FieldDescriptor<Byte> Members

            /// <summary>
            /// Reads QueuesPerPortDn; subclasses of OnuInfoTlvTek are accepted because the test
            /// uses IsAssignableFrom rather than an exact type comparison.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).QueuesPerPortDn);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).QueuesPerPortDn = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes QueueIncDn as one byte, the downstream partner of QueueIncUp.
        /// </summary>
        private sealed class QueueIncDnFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("QueueIncDn");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Queue Inc Dn");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Queue increment downstream");
                }
            }

            #region FieldDescriptor<Byte> Members

            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).QueueIncDn);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores QueueIncDn as given, after the same null and type guards as every other
            /// setter here.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).QueueIncDn = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes UpBufAvailable as an unsigned 16-bit count in kilobytes, so the largest value
        /// it can express is 65535 KBytes.
        /// </summary>
        private sealed class UpBufAvailableFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("UpBufAvailable");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Up Buf Available");
                }
            }
            public override string Description
            {
                get
                {
                    return ("KBytes of upstream buffer available");
                }
            }

            #region FieldDescriptor<UInt16> Members

            /// <summary>
            /// Reads UpBufAvailable with no unit conversion; the raw kilobyte count is returned.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).UpBufAvailable);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).UpBufAvailable = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes DnBufAvailable in the same kilobyte units and 16-bit range as UpBufAvailable.
        /// </summary>
        private sealed class DnBufAvailableFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("DnBufAvailable");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Dn Buf Available");
                }
            }
            public override string Description
            {
                get
                {
                    return ("KBytes of downstream buffer available");
                }
            }

            #region FieldDescriptor<UInt16> Members

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).DnBufAvailable);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores the kilobyte count unchanged; a caller holding a byte count must divide by
            /// 1024 first, for example 2048 bytes becomes 2.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).DnBufAvailable = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes JedecId as an unsigned 16-bit value. Unlike ChipId, it has no Hex override, so
        /// it takes the base class display mode.
        /// </summary>
        private sealed class JedecIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("JedecId");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Jedec ID");
                }
            }
            public override string Description
            {
                get
                {
                    return ("ONU chip JEDEC ID");
                }
            }

            #region FieldDescriptor<UInt16> Members

            /// <summary>
            /// Reads JedecId after the guards; an ArgumentException here means the parent was some
            /// other structure, not that the value was bad.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).JedecId);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).JedecId = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes ChipId as an unsigned 16-bit value shown in hex.
        /// </summary>
        private sealed class ChipIdFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get
                {
                    return ("ChipId");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Chip ID");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Ixnedex chip product ID");
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.Hex);
                }
            }

            #region FieldDescriptor<UInt16> Members

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).ChipId);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Writes ChipId only after the null and type guards; the value itself is accepted
            /// across its full range.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).ChipId = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes ChipVersion, the only 32-bit field in this structure, shown in hex, so values
        /// up to 0xFFFFFFFF can be held.
        /// </summary>
        private sealed class ChipVersionFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName
            {
                get
                {
                    return ("ChipVersion");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Chip Version");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Ixnedex chip product revision");
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.Hex);
                }
            }

            #region FieldDescriptor<UInt32> Members

            /// <summary>
            /// Returns ChipVersion as UInt32; a caller that narrows it to 16 bits would lose the
            /// upper half.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).ChipVersion);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).ChipVersion = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }
        /// <summary>
        /// Describes LaserCaps as a single byte shown in hex, so a stored 5 is displayed as 0x05.
        /// </summary>
        private sealed class LaserCapsFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return ("LaserCaps");
                }
            }
            public override string LongName
            {
                get
                {
                    return ("Laser Caps");
                }
            }
            public override string Description
            {
                get
                {
                    return ("Laser Capabilities");
                }
            }
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.Hex);
                }
            }

            #region FieldDescriptor<Byte> Members

            /// <summary>
            /// Reads LaserCaps using the same guard order as every other getter: null first, then
            /// type.
            /// </summary>
            public override Byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    return (((OnuInfoTlvTek)(parent)).LaserCaps);
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }
            /// <summary>
            /// Stores the whole LaserCaps byte as given; nothing here checks individual values
            /// within it.
            /// </summary>
            public override void SetValue(object parent, Byte value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                if (parent != null && typeof(OnuInfoTlvTek).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuInfoTlvTek)(parent)).LaserCaps = value;
                    return;
                }
                throw (new ArgumentException("parent was not of correct type for this field"));
            }

            #endregion
        }

        #endregion
    }
}
