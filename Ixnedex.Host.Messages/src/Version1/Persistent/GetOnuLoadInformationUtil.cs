/*
 * Keeps a local copy of an ONU's load information, which is the version and CRC of its boot,
 * persistent, two application and diagnostic loads, and refreshes that copy from the OLT. TryGet
 * sends a load information request for the current OnuMac over the stored connection. On success
 * it copies every reply field into the properties, each of which raises PropertyChanged only when
 * its value changes. The same values can be cloned, compared, and packed to or unpacked from a
 * binary stream, with Pack and Unpack using one fixed field order.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;

using OltCommunicationLib;
using Utilities;


namespace Ixnedex.Host.Messages.Version1.Persistent {
public class GetOnuLoadInformationUtil : 
        PackableNotifyBase, ICloneable, 
        IEquatable<GetOnuLoadInformationUtil> {

    /// <summary>
    /// May be null after the parameterless constructor. ReInitializeOltConnection must supply a
    /// connection before Get or TryGet, because TryGet passes it to TrySend.
    /// </summary>
    private OltCommunicationLib.OltCommunication olt;
    /// <summary>
    /// Set by the constructor and guarded by the OnuMac setter against null, so Pack, Equals and
    /// Clone can call into it.
    /// </summary>
    private MacAddress onuMac;

    /// <summary>
    /// Version and CRC pairs, one pair per load. They are all zero until a successful TryGet,
    /// Unpack or property assignment changes them.
    /// </summary>
    private ushort bootVer;
    private uint bootCrc;
    private ushort persVer;
    private uint persCrc;
    private ushort app0Ver;
    private uint app0Crc;
    private ushort app1Ver;
    private uint app1Crc;
    private ushort diagVer;
    private uint diagCrc;

    /// <summary>
    /// Fields are set directly rather than through the properties, so construction raises no
    /// PropertyChanged events.
    /// </summary>
    public GetOnuLoadInformationUtil (OltCommunicationLib.OltCommunication olt) {
        ReInitializeOltConnection (olt);

        onuMac = new MacAddress ();
        bootVer = 0;
        bootCrc = 0U;
        persVer = 0;
        persCrc = 0U;
        app0Ver = 0;
        app0Crc = 0U;
        app1Ver = 0;
        app1Crc = 0U;
        diagVer = 0;
        diagCrc = 0U;
    }

    public GetOnuLoadInformationUtil () 
            : this ((OltCommunicationLib.OltCommunication) null) {
        //empty
    }

    public MacAddress OnuMac {
        get {
            return onuMac;
        }
        set {
            // A value for which == holds returns before the null check and raises no event. A null
            // value is refused with ArgumentNullException.
            if (value == OnuMac) {
                return;
            }

            if (value == null) {
                throw new ArgumentNullException ();
            }
            onuMac = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("OnuMac"));
        }
    }

    public ushort BootVer {
        get {
            return bootVer;
        }
        set {
            // Same pattern as every numeric property below: an unchanged value is ignored, and a
            // new one is stored and announced under the property's name.
            if (value == BootVer) {
                return;
            }

            bootVer = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("BootVer"));
        }
    }

    public uint BootCrc {
        get {
            return bootCrc;
        }
        set {
            if (value == BootCrc) {
                return;
            }

            bootCrc = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("BootCrc"));
        }
    }

    public ushort PersVer {
        get {
            return persVer;
        }
        set {
            if (value == PersVer) {
                return;
            }

            persVer = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("PersVer"));
        }
    }

    public uint PersCrc {
        get {
            return persCrc;
        }
        set {
            if (value == PersCrc) {
                return;
            }

            persCrc = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("PersCrc"));
        }
    }

    public ushort App0Ver {
        get {
            return app0Ver;
        }
        set {
            if (value == App0Ver) {
                return;
            }

            app0Ver = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("App0Ver"));
        }
    }

    public uint App0Crc {
        get {
            return app0Crc;
        }
        set {
            if (value == App0Crc) {
                return;
            }

            app0Crc = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("App0Crc"));
        }
    }

    public ushort App1Ver {
        get {
            return app1Ver;
        }
        set {
            if (value == App1Ver) {
                return;
            }

            app1Ver = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("App1Ver"));
        }
    }

    public uint App1Crc {
        get {
            return app1Crc;
        }
        set {
            if (value == App1Crc) {
                return;
            }

            app1Crc = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("App1Crc"));
        }
    }

    public ushort DiagVer {
        get {
            return diagVer;
        }
        set {
            if (value == DiagVer) {
                return;
            }

            diagVer = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("DiagVer"));
        }
    }

    public uint DiagCrc {
        get {
            return diagCrc;
        }
        set {
            if (value == DiagCrc) {
                return;
            }

            diagCrc = value;

            OnPropertyChanged (new PropertyChangedEventArgs ("DiagCrc"));
        }
    }

    /// <summary>
    /// Replaces the connection used by later calls and leaves the loaded values as they are.
    /// </summary>
    public void ReInitializeOltConnection (OltCommunicationLib.OltCommunication olt) {
        this.olt = olt;
    }

    /// <summary>
    /// Throws any error recorded in the result. On success the properties already hold the reply.
    /// </summary>
    public void Get () {
        TryGet ().ThrowErrorExceptions ();
    }

    /// <summary>
    /// The request is built from the current MAC, so OnuMac must name the target ONU before this is
    /// called.
    /// </summary>
    public GetOnuLoadInformationRequest.SendResult TryGet () {
        GetOnuLoadInformationRequest request = new GetOnuLoadInformationRequest ();
        request.OnuMac = OnuMac;

        GetOnuLoadInformationRequest.SendResult result = request.TrySend (olt);
        // On failure nothing is copied and the old values stay, so callers must check IsSuccess
        // before relying on the properties.
        if (result.IsSuccess) {
            // Assigning through the setters means listeners hear only about values that differ.
            // For example, if App0Crc is the only number that changed, one numeric event, App0Crc,
            // is raised.
            OnuMac = result.Response.OnuMac;
            BootVer = result.Response.BootVer;
            BootCrc = result.Response.BootCrc;
            PersVer = result.Response.PersVer;
            PersCrc = result.Response.PersCrc;
            App0Ver = result.Response.App0Ver;
            App0Crc = result.Response.App0Crc;
            App1Ver = result.Response.App1Ver;
            App1Crc = result.Response.App1Crc;
            DiagVer = result.Response.DiagVer;
            DiagCrc = result.Response.DiagCrc;
        }
        return result;
    }

    public GetOnuLoadInformationUtil Clone () {
        // The clone shares this object's connection. Its MAC comes from OnuMac.Clone, and the
        // numbers are value types copied as they are.
        GetOnuLoadInformationUtil utilClone = new GetOnuLoadInformationUtil (olt);
        
        utilClone.OnuMac = OnuMac.Clone ();
        utilClone.BootVer = BootVer;
        utilClone.BootCrc = BootCrc;
        utilClone.PersVer = PersVer;
        utilClone.PersCrc = PersCrc;
        utilClone.App0Ver = App0Ver;
        utilClone.App0Crc = App0Crc;
        utilClone.App1Ver = App1Ver;
        utilClone.App1Crc = App1Crc;
        utilClone.DiagVer = DiagVer;
        utilClone.DiagCrc = DiagCrc;

        return utilClone;
    }

    object ICloneable.Clone () {
        return Clone ();
    }

    /// <summary>
    /// Compares the MAC and all ten numbers. The connection plays no part, so two utilities on
    /// different OLTs with the same data are equal.
    /// </summary>
    public bool Equals (GetOnuLoadInformationUtil other) {
        if (other == null) {
            return false;
        }

        return
            OnuMac.Equals (other.OnuMac) &&
            BootVer.Equals (other.BootVer) &&
            BootCrc.Equals (other.BootCrc) &&
            PersVer.Equals (other.PersVer) &&
            PersCrc.Equals (other.PersCrc) &&
            App0Ver.Equals (other.App0Ver) &&
            App0Crc.Equals (other.App0Crc) &&
            App1Ver.Equals (other.App1Ver) &&
            App1Crc.Equals (other.App1Crc) &&
            DiagVer.Equals (other.DiagVer) &&
            DiagCrc.Equals (other.DiagCrc);
    }

    /// <summary>
    /// Writes the MAC first, then five version-and-CRC pairs in the order boot, pers, app0, app1,
    /// diag. BinaryWriter writes each ushort as two and each uint as four little-endian bytes, so
    /// the numbers take 30 bytes after the MAC. For example, BootVer 0x0102 is written as 02 01.
    /// </summary>
    public override void Pack (BinaryWriter writer) {
        OnuMac.Pack (writer);
		writer.Write (BootVer);
		writer.Write (BootCrc);
		writer.Write (PersVer);
		writer.Write (PersCrc);
		writer.Write (App0Ver);
		writer.Write (App0Crc);
		writer.Write (App1Ver);
		writer.Write (App1Crc);
		writer.Write (DiagVer);
		writer.Write (DiagCrc);
    }

    /// <summary>
    /// Reads in the same order that Pack writes. Each read is wrapped so that any failure, such as
    /// a stream ending early, becomes a MessageUnpackException naming the field. Values read before
    /// the failure stay set.
    /// </summary>
    public override void Unpack (BinaryReader reader) {
        try {
            // The MAC is read into the existing instance without going through the setter, so no
            // OnuMac event is raised here.
            OnuMac.Unpack (reader);
        }
        catch (Exception) {
            throw new MessageUnpackException ("OnuMac");
        }
		try {
            // The numeric fields go through their setters, so unpacking raises PropertyChanged for
            // each value that differs.
            BootVer = reader.ReadUInt16 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("BootVer");
        }
		try {
            BootCrc = reader.ReadUInt32 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("BootCrc");
        }
		try {
            PersVer = reader.ReadUInt16 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("PersVer");
        }
		try {
            PersCrc = reader.ReadUInt32 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("PersCrc");
        }
		try {
            App0Ver = reader.ReadUInt16 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("App0Ver");
        }
		try {
            App0Crc = reader.ReadUInt32 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("App0Crc");
        }
		try {
            App1Ver = reader.ReadUInt16 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("App1Ver");
        }
		try {
            App1Crc = reader.ReadUInt32 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("App1Crc");
        }
		try {
            DiagVer = reader.ReadUInt16 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("DiagVer");
        }
		try {
            DiagCrc = reader.ReadUInt32 ();
        }
        catch (Exception) {
            throw new MessageUnpackException ("DiagCrc");
        }
    }
}
}
