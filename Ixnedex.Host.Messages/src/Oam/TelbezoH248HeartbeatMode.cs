using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam
{
    ///<summary>
    /// Class describes an enumerative used with the Heartbeat Mode TELBEZO Action element
    ///</summary>
    public enum TelbezoH248HeartbeatMode : byte
    {
       /// <summary>
       /// Close
       /// </summary>
        Close = 0x00,
       /// <summary> 
       /// H.248-TELBEZO standard Notify command
       /// </summary>
        H248Telbezo = 0x1,
    }
}
