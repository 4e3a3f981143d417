/*
 * Gives the framework get and set access to DestinationUsage.Id under the name "Id". Setting
 * through it uses the property, so PropertyChanged fires only on a changed value.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Destination ID (user-defined)
    /// </summary>
    internal class DestinationUsage_IdFieldDescriptor : FieldDescriptor<UInt16, DestinationUsage>
    {
        public DestinationUsage_IdFieldDescriptor() :
            base("Id", "ID", "Destination ID (user-defined)")
        {
        }

        public override UInt16 GetValue(DestinationUsage parent)
        {
            return parent.Id;
        }

        public override void SetValue(DestinationUsage parent, UInt16 value)
        {
            parent.Id = value;
        }
    }
}
