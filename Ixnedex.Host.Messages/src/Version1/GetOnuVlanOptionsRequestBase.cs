/*
 * Holds the single Onu MAC address of a message, raises a property change notification when it is
 * replaced, compares by that address and reads and writes it through the address's own Pack and
 * Unpack. Unpack turns any read failure into a MessageUnpackException that names the field.
 * GetByteLength reports the fixed size those methods move.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1
{
  public class GetOnuVlanOptionsRequestBase : PackableNotifyBase,  IEquatable<GetOnuVlanOptionsRequestBase> {
    private MacAddress onu;


    public GetOnuVlanOptionsRequestBase() {
      onu = new MacAddress();
    }


    public GetOnuVlanOptionsRequestBase( MacAddress onu ) : this() {
      this.Onu = onu;
    }


    public MacAddress Onu {
      get { return( onu ); }
      set {
        // Assigning the address already held returns early, so no change event fires; a null value
        // throws instead of being stored.
        if( value == this.Onu )
          return;

        if( value == null ) {
          throw new ArgumentNullException();
        }
        onu = value;
        OnPropertyChanged( new PropertyChangedEventArgs( "Onu" ) );
      }
    }



    public bool Equals( GetOnuVlanOptionsRequestBase other ) {
      if( ( (object)other ) == null )
        return( false );

      if( ! this.Onu.Equals( other.Onu ) )
        return( false );

      return true;
    }


    //
    // IPackable Framework Methods
    //

    public override void Pack(  BinaryWriter writer ) {
      this.Onu.Pack( writer );
    }

    public override void Unpack(  BinaryReader reader ) {
      try {
        // Reads into the existing MacAddress instance, so the Onu setter is not called and this
        // class raises no Onu change event.
        this.Onu.Unpack( reader );
      }
      catch( Exception ) {
        // Any read error, including running out of stream, is replaced by this exception naming
        // the field.
        throw new MessageUnpackException( "Onu" );
      }
    }

    public virtual int GetByteLength() {
      int length = 0;

      // Six bytes for Onu, the size of a MAC address, matching what Onu.Pack writes.
      length +=  6;

      return( length );
    }

  }
}
