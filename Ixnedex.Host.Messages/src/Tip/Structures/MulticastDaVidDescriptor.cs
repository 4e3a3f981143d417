/*
 * Describes the TelbezoMulticastDaVid structure to the framework as three fields, UserID, Da and
 * Vid, in the same order the structure's Pack writes them. Each field descriptor is a thin
 * accessor that goes through the structure's property, so that property's change events and checks
 * apply.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class TelbezoMulticastDaVidDescriptor : StructureDescriptor<TelbezoMulticastDaVid>
    {
        /// <summary>
        /// Basic constructor
        /// </summary>
        public TelbezoMulticastDaVidDescriptor()
            : base("TelbezoMulticastDaVid", ("Telbezo Multicast Da Vid"), ("A holder for a user ID followed by a MAC DA and VLAN ID"), Categories.Telbezo)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order mirrors the packed layout: a 2-byte user ID, a 6-byte address, then a
            // 2-byte VLAN ID, 10 bytes in all.
            IFieldDescriptor[] fields = new IFieldDescriptor[3];
            fields[0] = new TelbezoMulticastDaVid_UserIDFieldDescriptor();
            fields[1] = new TelbezoMulticastDaVid_DaFieldDescriptor();
            fields[2] = new TelbezoMulticastDaVid_VidFieldDescriptor();
            return fields;
        }
    }
    class TelbezoMulticastDaVid_UserIDFieldDescriptor : FieldDescriptor<System.UInt16, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_UserIDFieldDescriptor()
            : base("UserID", ("User I D"), ("User ID"))
        {
        }

        public override UInt16 GetValue(TelbezoMulticastDaVid parent) 
        { 
            return parent.UserID;
        }
        public override void SetValue(TelbezoMulticastDaVid parent, UInt16 value) 
        {
            parent.UserID = value;
        }
    }
    class TelbezoMulticastDaVid_DaFieldDescriptor : FieldDescriptor<Utilities.MacAddress, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_DaFieldDescriptor()
            : base("Da", ("Da"), ("MAC destination address"))
        {
        }

        public override Utilities.MacAddress GetValue(TelbezoMulticastDaVid parent) 
        { 
            return parent.Da;
        }
        /// <summary>
        /// The Da setter throws ArgumentNullException on null, so this accessor cannot clear the
        /// address.
        /// </summary>
        public override void SetValue(TelbezoMulticastDaVid parent, Utilities.MacAddress value) 
        {
            parent.Da = value;
        }
    }
    class TelbezoMulticastDaVid_VidFieldDescriptor : FieldDescriptor<System.UInt16, TelbezoMulticastDaVid>
    {
        public TelbezoMulticastDaVid_VidFieldDescriptor()
            : base("Vid", ("Vid"), ("VLAN ID"))
        {
        }

        public override UInt16 GetValue(TelbezoMulticastDaVid parent) 
        { 
            return parent.Vid;
        }
        /// <summary>
        /// The setter stores any ushort and raises a change event only when the value differs.
        /// </summary>
        public override void SetValue(TelbezoMulticastDaVid parent, UInt16 value) 
        {
            parent.Vid = value;
        }
    }
}
