/*
 * Gets, adds to or removes from the allowed-ONU list of one OLT port. The same port and MAC array
 * fields serve all three operations, and the SetTo method called last decides which message type
 * and id are sent.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class ManageAllowedOnuList : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetAllowedOnuList);
        }

        public void SetToAddMessage()
        {
            this.SetType(MessageTypes.Add, MessageIds.AddToAllowedOnuList);
        }

        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Delete, MessageIds.RemoveFromAllowedOnuList);
        }

        [MessageField(PackAttributes.OltEntity)]
        public PortLabel oltPort = PortLabel.Default;

        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public MacAddress[] macs = new MacAddress[0];
    }
}
