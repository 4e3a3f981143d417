/*
 * Keeps packet and byte counts and time spans apart for sent and received traffic, shown read-only
 * as expandable grid entries. AddPacket routes each packet to Tx or Rx by its direction flag, and
 * Total builds a new merged Stats on every read.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace PlaybackEditor {
  public class SessionStats {
    [Description("Transmitted Stats"), ReadOnly(true)]
    public Stats Tx { get; private set; }

    [Description("Received Stats"), ReadOnly(true)]
    public Stats Rx { get; private set; }

    [Description("Total Stats"), ReadOnly(true)]
    public Stats Total { get { return Tx.Combine(Rx); } }

    public SessionStats() {
      Tx = new Stats();
      Rx = new Stats();
    }

    public void Reset() {
      Tx.Reset();
      Rx.Reset();
    }

    public void AddPacket(bool sent, int length, decimal time) {
      if (sent)
        Tx.AddPacket(length, time);
      else
        Rx.AddPacket(length, time);
    }

    [TypeConverter(typeof(ExpandableObjectConverter)), ReadOnly(true)]
    public class Stats {
      decimal start;
      decimal end;

      [Description("Time during which statistics were collected in milliseconds"), ReadOnly(true)]
      public decimal Time { get { return end - start; } }

      [Description("Total number of packets"), ReadOnly(true)]
      public int TotalPackets { get; set; }

      [Description("Total number of bytes"), ReadOnly(true)]
      public int TotalBytes { get; set; }

      [Description("Average size of packet in bytes"), ReadOnly(true)]
      public decimal AvgPacketSize { get { return TotalPackets == 0 ? 0 : (decimal)TotalBytes / (decimal)TotalPackets; } }

      /// <summary>
      /// Time is in milliseconds, hence the division by 1000: 5000 bytes over 2000 ms gives 2500
      /// bytes per second; zero time yields 0.
      /// </summary>
      [Description("Average bytes per second"), ReadOnly(true)]
      public decimal AvgBps { get { return Time == 0 ? 0 : (decimal)TotalBytes / (Time / 1000); } }

      public Stats() {
        Reset();
      }

      public void Reset() {
        TotalPackets = 0;
        TotalBytes = 0;
        start = 0;
        end = 0;
      }

      public Stats Combine(Stats other) {
        // A start of 0 means that side has no packets, so it is skipped rather than letting Min
        // pull the merged start down to 0.
        return new Stats() {
          TotalPackets = TotalPackets + other.TotalPackets,
          TotalBytes = TotalBytes + other.TotalBytes,
          start = start == 0 ? other.start : other.start == 0 ? start : Math.Min(start, other.start),
          end = Math.Max(end, other.end)
        };
      }

      public void AddPacket(int length, decimal time) {
        TotalPackets += 1;
        TotalBytes += length;

        // Only the first packet sets start, unless its time is 0, in which case a later packet
        // sets it.
        if (start == 0)
          start = time;

        end = time;
      }

      /// <summary>
      /// Returning an empty string leaves the collapsed grid row without summary text.
      /// </summary>
      public override string ToString() {
        return "";
      }
    }
  }
}
