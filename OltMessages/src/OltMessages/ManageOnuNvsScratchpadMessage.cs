/*
 * Reads or writes an ONU's NVS scratchpad, addressed by MAC, with LinkLabel as a second name for
 * that MAC field. The payload array starts at 128 bytes and can be resized through the two
 * SetLength overloads. Both overloads pass the work to ICanGetSetLengthHelper, one by field info
 * and one by field name.
 */
using System;
using Utilities;
using AutoPacker;
using System.Reflection;

namespace OltMessages
{
    public class ManageOnuNvsScratchpadMessage : AutoPackMessage, IGetMessage, ISetMessage, ILinkLabel, ICanSetCountAndArrayLength
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOnuNvsScratchpad);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOnuNvsScratchpad);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public Utilities.MacAddress OnuMac = Utilities.MacAddress.Default;

        #region ILinkLabel Members

        public Utilities.MacAddress LinkLabel
        {
            get { return this.OnuMac; }
            set { this.OnuMac = value; }
        }

        #endregion

        [MessageField(PackAttributes.Data | PackAttributes.Array)]
        public byte[] Data = new byte[128];

        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }
    }
}
