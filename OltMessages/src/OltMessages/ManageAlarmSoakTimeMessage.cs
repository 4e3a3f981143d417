/*
 * Gets or sets the soak times for one alarm, packing its own body by hand instead of through
 * attributes. The private setMsg flag, set by SetToGetMessage or SetToSetMessage, decides both
 * shapes: a query sends only the alarm id byte, a set adds the control byte and the two soak
 * times, and Unpack reads those fields back only for a query.
 */
using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{
    public class ManageAlarmSoakTimeMessage : Message , IGetMessage, ISetMessage    , INoAutoTest
    {
        [MessageField( PackAttributes.TARGET )]
        public AlarmCodes alarmId;
        public byte alarmControl;
        public ushort soakTimeUntilSet;
        public ushort soakTimeBeforeClear;
        /// <summary>
        /// Not sent on the wire; it only chooses the body layout in Pack and whether Unpack reads
        /// anything.
        /// </summary>
        bool setMsg = false;

        public ManageAlarmSoakTimeMessage()
        {
            SetToGetMessage();
        }
        public void SetToGetMessage()
        {
            setMsg = false;
            base.msgId = MessageIds.GetAlarmSoakTime;
        }
        public void SetToSetMessage()
        {
            setMsg = true;
            base.msgId = MessageIds.SetAlarmSoakTime;
        }

        public override byte[] Pack( ushort corrTag)
        {
            this.corrTag = corrTag;
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            Utilities.BigEndianBinaryWriter output = new Utilities.BigEndianBinaryWriter( buffer );

            // Body order is fixed: the alarm id byte, then for a set the control byte and two
            // big-endian ushorts, giving six bytes for a set and one for a query.
            output.Write( (byte)alarmId );
            
            if ( setMsg )
            {
                output.Write( alarmControl );
                output.Write( soakTimeUntilSet );
                output.Write( soakTimeBeforeClear );
            }
            return base.Pack(corrTag, buffer.ToArray());
        }

        public override void Unpack( byte[] data )
        {
            System.IO.BinaryReader input;

            base.Unpack( data, out input );

             // For a set the reply body is not read, so the fields keep the values that were sent.
             if ( setMsg )
                return;

            alarmId = (AlarmCodes)input.ReadByte();

            alarmControl = input.ReadByte();

            soakTimeUntilSet = input.ReadUInt16();
            soakTimeBeforeClear = input.ReadUInt16();
        }
    }
}
