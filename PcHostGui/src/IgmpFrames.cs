/*
 * Decodes IGMP messages into tables of display strings keyed by field name.
 * ParseFromEthernetPacket steps past the Ethernet header, any 802.1Q tags and the IPv4 header,
 * then hands the rest to Parse, which picks a subclass by the first byte. Each subclass reads its
 * fields in big-endian wire order inside its constructor and fills its own table, which
 * GetStringTable returns; the base keeps the type and the bytes the message was built from. A
 * message cut short inside its fields still yields a partial table, because each constructor
 * swallows read errors.
 */
using System;
using System.IO;
using Utilities;

namespace PcHostGui
{
  public class IgmpFrames
  {
    /// <summary>
    /// Values of the IGMP type byte, the first byte of every message; Parse casts that byte
    /// straight to this enum.
    /// </summary>
    public enum Types : byte
    {
      Query = 0x11,
      ReportV1 = 0x12,
      ReportV2 = 0x16,
      Leave = 0x17,
      ReportV3 = 0x22,
    }

    /// <summary>
    /// Base for every decoded message: it holds the type and the exact bytes passed in, and leaves
    /// field decoding to the subclasses.
    /// </summary>
    public abstract class Generic
    {
      public Generic(Types pType, byte[] pData)
      {
        _type = pType;
        _data = pData;
      }

      public Types Type { get { return _type; } }
      public byte[] Data { get { return _data; } }

      public abstract ListHashTable GetStringTable();

      public string GetNiceTypeName()
      {
        switch (Type)
        {
          case Types.Query: return "IGMP Membership Query";
          case Types.ReportV1: return "IGMPv1 Membership Report";
          case Types.ReportV2: return "IGMPv2 Membership Report";
          case Types.Leave: return "IGMPv2 Leave Group";
          case Types.ReportV3: return "IGMPv3 Membership Report";
          default: return null;
        }
      }

      /// <summary>
      /// Expects a whole Ethernet frame starting at the destination MAC, and throws
      /// ArgumentException when the Ethertype after any VLAN tags is not IPv4.
      /// </summary>
      public static Generic ParseFromEthernetPacket(byte[] pBytes)
      {
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        // skip src/dst mac addrs
        r.BaseStream.Position += 12;

        ushort rawEthertype = r.ReadUInt16();
        // 0x8100 is the 802.1Q tag identifier; each tag carries 2 bytes of tag control followed by
        // another Ethertype, so the loop also walks through stacked tags.
        while (rawEthertype == 0x8100)
        {
          // skip the tag bytes
          r.BaseStream.Position += 2;
          rawEthertype = r.ReadUInt16();
        }
        if (rawEthertype != (ushort)FrameLib.EthTypes.Ipv4)
        {
          throw new ArgumentException(String.Format("Non-IPv4 Ethertype (0x{0:X4})", rawEthertype), "pBytes");
        }

        byte vers_ihl = r.ReadByte();
        // IHL counts 32-bit words, so 0x45 gives 5 * 4 = 20 bytes.
        int ipv4HeaderLen = (vers_ihl & 0x0F) * 4;

        // The version/IHL byte has already been read, so only the rest of the header is skipped:
        // 19 bytes for a 20-byte header.
        r.BaseStream.Position += (ipv4HeaderLen - 1);

        // Everything from the end of the IPv4 header to the end of the buffer becomes the IGMP
        // message.
        return Parse(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
      }

      /// <summary>
      /// Dispatches on the first byte; an unknown type returns null, and an empty array throws
      /// before the switch is reached.
      /// </summary>
      public static Generic Parse(byte[] pFrameBytes)
      {
        Types type = (Types)pFrameBytes[0];
        switch (type)
        {
          // Queries reached through here are always decoded with the v1/v2 layout, since false is
          // passed for pIgmpV3.
          case Types.Query: return new Query(pFrameBytes, false);
          case Types.ReportV1: return new ReportV1(pFrameBytes);
          case Types.ReportV2: return new ReportV2(pFrameBytes);
          case Types.Leave: return new Leave(pFrameBytes);
          case Types.ReportV3: return new ReportV3(pFrameBytes);
          default: return null;
        }
      }

      private Types _type;
      private byte[] _data;
    }

    public class Query : Generic
    {
      /// <summary>
      /// With pIgmpV3 set, the fields after the group address are decoded too: a flags byte, QQIC,
      /// a 16-bit source count, then that many source addresses.
      /// </summary>
      public Query(byte[] pBytes, bool pIgmpV3) : base(Types.Query, pBytes)
      {
        _v3 = pIgmpV3;
        _strTbl = new ListHashTable();
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        // Any exception while reading ends decoding and keeps the entries stored so far, so a
        // truncated query still shows its leading fields.
        try
        {
          // type, which we've already checked
          r.ReadByte();
          // max resp time,
          _strTbl["Max Resp Time"] = r.ReadByte().ToString();
          // checksum
          _strTbl["IGMP Checksum"] = "0x" + r.ReadUInt16().ToString("X4");
          // group
          _strTbl["Group Address"] = new IpAddress(r).ToString();
          if (V3)
          {
            _strTbl["Resv/S/QRV"] = "0x" + r.ReadByte().ToString("X2");
            _strTbl["QQIC"] = r.ReadByte().ToString();
            ushort numSources = r.ReadUInt16();
            _strTbl["Num Sources"] = numSources.ToString();
            for (int i = 0; i < numSources; ++i)
            {
              // Keys are numbered from 0, so a query with two sources gets Source Addr 0 and
              // Source Addr 1.
              _strTbl[String.Format("Source Addr {0}", i)] = new IpAddress(r).ToString();
            }
          }
        }
        catch (Exception)
        {
        }
      }

      public bool V3 { get { return _v3; } }

      public override ListHashTable GetStringTable()
      {
        return _strTbl;
      }

      private ListHashTable _strTbl;
      private bool _v3;
    }

    public class ReportV1 : Generic
    {
      public ReportV1(byte[] pBytes) : base(Types.ReportV1, pBytes)
      {
        _strTbl = new ListHashTable();
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        // Read errors are swallowed here as in Query, keeping whatever fields were stored before
        // the failure.
        try
        {
          // type
          r.ReadByte();
          // unused
          r.ReadByte();
          // checksum
          _strTbl["IGMP Checksum"] = "0x" + r.ReadUInt16().ToString("X4");
          // group
          _strTbl["Group Address"] = new IpAddress(r).ToString();
        }
        catch (Exception)
        {
        }
      }

      public override ListHashTable GetStringTable()
      {
        return _strTbl;
      }

      private ListHashTable _strTbl;
    }

    public class ReportV2 : Generic
    {
      public ReportV2(byte[] pBytes)
        : base(Types.ReportV2, pBytes)
      {
        _strTbl = new ListHashTable();
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        try
        {
          // type, which we've already checked
          r.ReadByte();
          // max resp time,
          r.ReadByte();
          _strTbl["IGMP Checksum"] = "0x" + r.ReadUInt16().ToString("X4");
          _strTbl["Group Address"] = new IpAddress(r).ToString();
        }
        catch (Exception)
        {
        }
      }

      public override ListHashTable GetStringTable()
      {
        return _strTbl;
      }

      private ListHashTable _strTbl;
    }

    public class Leave : Generic
    {
      public Leave(byte[] pBytes)
        : base(Types.Leave, pBytes)
      {
        _strTbl = new ListHashTable();
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        try
        {
          // type, which we've already checked
          r.ReadByte();
          // max resp time,
          r.ReadByte();
          _strTbl["IGMP Checksum"] = "0x" + r.ReadUInt16().ToString("X4");
          _strTbl["Group Address"] = new IpAddress(r).ToString();
        }
        catch (Exception)
        {
        }
      }

      public override ListHashTable GetStringTable()
      {
        return _strTbl;
      }

      private ListHashTable _strTbl;
    }

    public class ReportV3 : Generic
    {
      /// <summary>
      /// Layout read below: type, reserved byte, checksum, reserved 16 bits, record count, then the
      /// group records back to back.
      /// </summary>
      public ReportV3(byte[] pBytes)
        : base(Types.ReportV3, pBytes)
      {
        _strTbl = new ListHashTable();
        BigEndianBinaryReader r = new BigEndianBinaryReader(new MemoryStream(pBytes));

        try
        {
          // type, which we've already checked
          r.ReadByte();
          // unused
          r.ReadByte();
          _strTbl["IGMP Checksum"] = "0x" + r.ReadUInt16().ToString("X4");
          // unused;
          r.ReadUInt16();
          ushort numRecords = r.ReadUInt16();
          _strTbl["Num Records"] = numRecords.ToString();

          // Each group record is type, aux length, source count, multicast address, the sources, then
          // the aux data.
          for (int i = 0; i < numRecords; ++i)
          {
            // Every field is read in wire order, so each record begins right where the previous
            // record's aux data ended.
            _strTbl[String.Format("Record {0} Type", i)] = r.ReadByte().ToString();
            byte auxLen = r.ReadByte();
            _strTbl[String.Format("Record {0} Aux Len", i)] = auxLen.ToString();
            ushort numSources = r.ReadUInt16();
            _strTbl[String.Format("Record {0} Num Sources", i)] = numSources.ToString();
            _strTbl[String.Format("Record {0} Multicast Address", i)] = new IpAddress(r).ToString();
            for (int j = 0; j < numSources; ++j)
            {
              _strTbl[String.Format("Record {0} Source Addr {1}", i, j)] = new IpAddress(r).ToString();
            }
            // Aux Len counts 32-bit words, so an auxLen of 2 reads 8 bytes stored as Aux Data 0
            // and Aux Data 1.
            for (int j = 0; j < auxLen; ++j)
            {
              _strTbl[String.Format("Record {0} Aux Data {1}", i, j)] = r.ReadUInt32().ToString();
            }
          }
        }
        catch (Exception)
        {
        }
      }

      public override ListHashTable GetStringTable()
      {
        return _strTbl;
      }

      private ListHashTable _strTbl;
    }
  }
}
