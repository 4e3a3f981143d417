/*
 * Sets a VLAN tag on one logical link through the AutoPackMessage base. Both convenience
 * constructors chain to the parameterless one, which sets the type and id, and then overwrite
 * tagToAdd and linkLabel.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class SetVLANTagMessage : AutoPackMessage, ISetMessage
    {
        [MessageField(PackAttributes.NoMismatchException | PackAttributes.NoAutoTestException | PackAttributes.SendValueReturnUnPack)]
        public VLANTag tagToAdd;

        public SetVLANTagMessage(MacAddress linkLabel, VLANTag tagtoadd) : this()
        {
            tagToAdd = tagtoadd;
            this.linkLabel = linkLabel;
        }

        /// <summary>
        /// This overload builds the tag with the one-argument VLANTag constructor, while the
        /// parameterless constructor uses VLANTag(0, 0).
        /// </summary>
        public SetVLANTagMessage(MacAddress linkLabel, ushort tagtoadd) : this()
        {
            tagToAdd = new VLANTag(tagtoadd);
            this.linkLabel = linkLabel;
        }

        [MessageField(PackAttributes.ComparisonHard)]
        public MacAddress linkLabel = MacAddress.Default;

        public SetVLANTagMessage()
        {
            tagToAdd = new VLANTag(0, 0);
            linkLabel = MacAddress.Default;
            SetToSetMessage();
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetVLANTag);
        }
    }
}
