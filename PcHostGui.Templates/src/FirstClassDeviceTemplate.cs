/*
 * A first-class device is the root of a device in the template tree. FirstClassDevice returns
 * itself, so the connection and communication checks of the settings templates below it go through
 * GetComm and GetIsConnected here.
 */
using PcHostGui.Templates.OLT_Templates;
using OltCommunicationLib;

namespace PcHostGui.Templates
{
    public abstract class FirstClassDeviceTemplate : DeviceTemplate, IHasTaggedLabel
    {
        #region Properties

        public override FirstClassDeviceTemplate FirstClassDevice { get { return this; } }

        public abstract OltTemplate Olt { get; }

        public abstract TaggedLabel Label { get; }

        #endregion

        #region Constructors

        public FirstClassDeviceTemplate(string name, Template parent)
            : base(name, parent)
        { }

        public FirstClassDeviceTemplate()
        { }

        #endregion

        public abstract bool IsParentOfLabel(TaggedLabel label);

        public override string ToString()
        {
            // The display text comes from the subclass's label string.
            return GetLabelString();
        }

        public abstract bool SupportsSaveLoadProvisioning { get; }

        public abstract string GetLabelString();
        public abstract string GetIDString();
        public abstract OltConnection GetComm();
        public abstract bool GetIsConnected();
    }
}
