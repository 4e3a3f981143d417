/*
 * Carries an Onu MAC address, the ushort AltEthType and the UseUp and UseDown flags as
 * change-notifying properties, with field-by-field equality and a fixed binary layout. Pack writes
 * the fields in the order Onu, AltEthType, UseUp, UseDown, and Unpack must read them back in that
 * same order for the bytes to line up. Each read in Unpack is wrapped on its own, so a failure
 * reports the first field that could not be read. GetByteLength sums the field sizes to 10 bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
  public class GetOnuVlanOptionsResponseBase : PackableNotifyBase,  IEquatable<GetOnuVlanOptionsResponseBase> {
    private MacAddress onu;

    private ushort altEthType;

    private bool useUp;

    private bool useDown;


    /// <summary>
    /// Defaults are zero and false, so a default instance packs as an empty address followed by a
    /// zero ushort and two false bytes.
    /// </summary>
    public GetOnuVlanOptionsResponseBase() {
      onu = new MacAddress();
      altEthType = 0;
      useUp = false;
      useDown = false;
    }


    public GetOnuVlanOptionsResponseBase( MacAddress onu,  ushort altEthType,  bool useUp,  bool useDown ) : this() {
      this.Onu = onu;
      this.AltEthType = altEthType;
      this.UseUp = useUp;
      this.UseDown = useDown;
    }


    public MacAddress Onu {
      get { return( onu ); }
      set {
        if( value == this.Onu )
          return;

        if( value == null ) {
          throw new ArgumentNullException();
        }
        onu = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "Onu" ) );
      }
    }

    public ushort AltEthType {
      get { return( altEthType ); }
      set {
        // Equal values return early, so PropertyChanged fires only on a real change; the same
        // holds for UseUp and UseDown.
        if( value==this.AltEthType )
          return;

        altEthType = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "AltEthType" ) );
      }
    }

    public bool UseUp {
      get { return( useUp ); }
      set {
        if( value==this.UseUp )
          return;

        useUp = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "UseUp" ) );
      }
    }

    public bool UseDown {
      get { return( useDown ); }
      set {
        if( value==this.UseDown )
          return;

        useDown = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "UseDown" ) );
      }
    }



    public bool Equals( GetOnuVlanOptionsResponseBase other ) {
      if( ( (object)other ) == null )
        return( false );

      if( ! this.Onu.Equals( other.Onu ) )
        return( false );

      if( ! this.AltEthType.Equals( other.AltEthType ) )
        return( false );

      if( ! this.UseUp.Equals( other.UseUp ) )
        return( false );

      if( ! this.UseDown.Equals( other.UseDown ) )
        return( false );

      return true;
    }


    //
    // IPackable Framework Methods
    //

    public override void Pack(  BinaryWriter writer ) {
      this.Onu.Pack( writer );
      // BinaryWriter writes the ushort as two little-endian bytes and each bool as one byte, 0 or
      // 1.
      writer.Write( this.AltEthType );
      writer.Write( this.UseUp );
      writer.Write( this.UseDown );
    }

    public override void Unpack(  BinaryReader reader ) {
      try {
        this.Onu.Unpack( reader );
      }
      catch( Exception ) {
        throw new MessageUnpackException( "Onu" );
      }
      try {
        // These reads go through the property setters, so each field whose value changes raises
        // PropertyChanged while unpacking, unlike Onu, which is read in place.
        this.AltEthType = reader.ReadUInt16();
      }
      catch( Exception ) {
        throw new MessageUnpackException( "AltEthType" );
      }
      try {
        // ReadBoolean treats any nonzero byte as true.
        this.UseUp = reader.ReadBoolean();
      }
      catch( Exception ) {
        throw new MessageUnpackException( "UseUp" );
      }
      try {
        this.UseDown = reader.ReadBoolean();
      }
      catch( Exception ) {
        throw new MessageUnpackException( "UseDown" );
      }
    }

    public virtual int GetByteLength() {
      int length = 0;

      // Worked total: 6 for Onu, 2 for AltEthType, 1 each for UseUp and UseDown, giving 10.
      length +=  6;
      length +=  2;
      length +=  1;
      length +=  1;

      return( length );
    }

  }
}
