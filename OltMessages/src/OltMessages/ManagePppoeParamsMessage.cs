/*
 * Reads or writes the global PPPoE provisioning parameters. It carries no link or port label, and
 * every field is marked GetSet. No constructor sets a type, so SetToGetMessage or SetToSetMessage
 * must be called first.
 */
using System;
using AutoPacker;
using Utilities;
namespace OltMessages
{
    public class ManagePppoeParamsMessage : AutoPackMessage, IGetMessage, ISetMessage, INoLabel
    {
        #region IGetMessage Members

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse,  OltMessages.MessageIds.GetPppoeProv);
        }

        #endregion

        #region ISetMessage Members

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetLink,  OltMessages.MessageIds.SetPppoeProv);
        }

        #endregion
        [MessageField(PackAttributes.GetSet)]
        public PppoeParamsMode ModeBits;
        /// <summary>
        /// MaxSessionsPerClient, TimerInterval and RespTimerTicks start at 1 and the other fields
        /// at zero, so a set message built without filling them keeps these values.
        /// </summary>
        [MessageField(PackAttributes.GetSet)]
        public UInt16 MaxSessionsPerClient = 1;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 MaxNumLearnedMacs;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 MinGuaranteedClientMacs;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 TimerInterval = 1;
        [MessageField(PackAttributes.GetSet)]
        public UInt16 RespTimerTicks = 1;
        [MessageField(PackAttributes.GetSet)]
        public UInt32 SessionTimeout;
        [MessageField(PackAttributes.GetSet)]
        public UInt32 Reserved;
    }
}
