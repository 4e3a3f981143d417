/*
 * Reads or writes one MII register on an ONU port, packing the body by hand: the port label, the
 * register number and a 0xffff word, plus the register value for a set. The setMsg flag chosen by
 * SetToGetMessage or SetToSetMessage drives both Pack and Unpack. The reply is checked against the
 * port and register the request named, and on a query its value is stored into the MIIRegister
 * object held in reg.
 */
using System;

using Utilities;


namespace OltMessages {
    public class OnuMdioRegisterMessage : Message , ISetMessage, IGetMessage, IPortLabel {
        public MIIRegister reg;
        PortLabel onuPort;
        bool setMsg;
        
        public OnuMdioRegisterMessage( PortLabel onuPort, MIIRegister miiReg ) {
            this.onuPort = onuPort;
            this.SetToGetMessage();
            reg = miiReg;
        }

        public OnuMdioRegisterMessage(  ) {
            this.onuPort = PortLabel.Default;
            this.SetToGetMessage();
            // The default register is an MIIControlRegister built from 0, so reg is set after
            // either constructor.
            reg = new MIIControlRegister( 0 );
        }
        public void SetToGetMessage() {
            setMsg = false;
            base.msgId = MessageIds.GetOnuMDIORegister;
        }
        public void SetToSetMessage() {
            setMsg = true;
            base.msgId = MessageIds.SetOnuMDIORegister;
        }

        public override byte[] Pack( ushort corrTag ) {
          this.corrTag = corrTag;
          System.IO.MemoryStream buffer = new System.IO.MemoryStream();
          BigEndianBinaryWriter output = new BigEndianBinaryWriter( buffer );
          onuPort.Pack( output );
          output.Write( (ushort) reg.RegisterNumber );
          output.Write( (ushort)0xffff ); //mask
          if ( setMsg )
            output.Write( reg.RegisterValue );


          return base.Pack( corrTag, buffer.ToArray() );
        }

        /// <summary>
        /// The port label is read first and must equal onuPort for both get and set, or it throws;
        /// for a set nothing more is read. For a get, the register number must match
        /// reg.RegisterNumber, the mask word is skipped, and the value is written into reg, so a
        /// caller holding the MIIRegister passed to the constructor sees the update.
        /// </summary>
        public override void Unpack( byte[] data ) {
            System.IO.BinaryReader input;
            base.Unpack( data, out input );
            PortLabel pl = new PortLabel( input );
            if ( pl != onuPort )
                throw new System.Exception( "Error when retreiving onu MDIO reg got port=" + pl +" expected "+onuPort );
            
            if ( setMsg )
                return;

            ushort regNum = input.ReadUInt16();
            if ( regNum != reg.RegisterNumber )
                throw new Exception( "Wrong MDIO register number returned got "+regNum+" wanted "+reg.RegisterNumber );
            
            input.ReadUInt16();//bits affected
            reg.RegisterValue = input.ReadUInt16();
        }

        public PortLabel MyPortLabel {
            get {
                return onuPort;
            }
            set {
                onuPort = value;
            }
        }
    }
}
