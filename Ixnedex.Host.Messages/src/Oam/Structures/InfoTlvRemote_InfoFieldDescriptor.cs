/*
 * Field descriptor that reads and writes InfoTlvRemote.Info for the framework. SetValue goes
 * through the property setter, so null throws and assigning the same instance raises no
 * PropertyChanged.
 */
using System.ComponentModel.Design;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class InfoTlvRemote_InfoFieldDescriptor : FieldDescriptor<LocalRemoteInfo, InfoTlvRemote>
    {
        public InfoTlvRemote_InfoFieldDescriptor()
            : base("Info", "Info", "")
        {
        }

        public override LocalRemoteInfo GetValue(InfoTlvRemote parent)
        {
            return parent.Info;
        }

        public override void SetValue(InfoTlvRemote parent, LocalRemoteInfo value)
        {
            parent.Info = value;
        }
    }
}
