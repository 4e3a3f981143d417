/*
 * Defines GPIO messages for the OLT. One reads or writes the state of a pin chosen by its purpose,
 * one lists the current pin settings, and one applies a single pin setting.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region Oam Message Classes
    public class ManageOltGpioState : AutoPackMessage, ISetMessage, IGetMessage
    {
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOltGpioState);
        }
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOltGpioState);
        }
        /// <summary>
        /// The purpose value is packed as the OLT entity, so it selects which pin the state byte
        /// refers to.
        /// </summary>
        [MessageField(PackAttributes.OltEntity)]
        public OltGpioPurposeType purpose;

        [MessageField(PackAttributes.Data)]
        public byte state;
    }

    public class GetOltGpioPurpose : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOltGpioPurpose);
        }

        /// <summary>
        /// Starts empty and is tagged as an array, with no separate count field.
        /// </summary>
        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public OltGpioPinState[] current = new OltGpioPinState[0];
    }

    public class SetOltGpioPurpose : AutoPackMessage, ISetMessage
    {
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOltGpioPurpose);
        }
        
        [MessageField(PackAttributes.Data)]
        public OltGpioPinState toSet = new OltGpioPinState();
    }

    #endregion

    
}
