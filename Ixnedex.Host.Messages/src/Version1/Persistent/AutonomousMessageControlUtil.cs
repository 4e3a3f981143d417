/*
 * Keeps a local, change-notifying copy of the OLT's two autonomous-report flags and moves them to
 * and from the OLT over a stored connection. TryGet sends a Get request and copies both flags from
 * the response only on success. TrySet sends a Set request built from the current flags and leaves
 * local state alone. Get and Set call ThrowErrorExceptions on those results. Pack and Unpack store
 * the flags as one Boolean each, in a fixed order.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
   public class AutonomousMessageControlUtil : PackableNotifyBase, ICloneable, IEquatable<AutonomousMessageControlUtil>
   {
      /// <summary>
      /// This is the connection passed to TrySend. It is null after the parameterless constructor,
      /// so supply one with ReInitializeOltConnection before calling Get or Set.
      /// </summary>
      private OltCommunication olt;
      private bool autoReportAlarms;
      private bool autoReportDiscoveries;

      /// <summary>
      /// The fields are set directly here, so construction raises no PropertyChanged events; both
      /// flags start false.
      /// </summary>
      public AutonomousMessageControlUtil(OltCommunication olt)
      {
         ReInitializeOltConnection(olt);
         autoReportAlarms = false;
         autoReportDiscoveries = false;
      }

      public AutonomousMessageControlUtil() : this((OltCommunication)null)
      {
      }

      /// <summary>
      /// OLT automatically notifies host of alarms
      /// </summary>
      public bool AutoReportAlarms
      {
         get { return autoReportAlarms; }
         set
         {
            // Equal values are skipped so PropertyChanged fires only on a real change; setting
            // true twice raises one event.
            if (value == this.AutoReportAlarms)
               return;

            autoReportAlarms = value;
            OnPropertyChanged(new PropertyChangedEventArgs("AutoReportAlarms"));
         }
      }

      /// <summary>
      /// OLT automatically notifies host of link discoveries
      /// </summary>
      public bool AutoReportDiscoveries
      {
         get { return autoReportDiscoveries; }
         set
         {
            if (value == this.AutoReportDiscoveries)
               return;

            autoReportDiscoveries = value;
            OnPropertyChanged(new PropertyChangedEventArgs("AutoReportDiscoveries"));
         }
      }

      public void ReInitializeOltConnection(OltCommunication olt)
      {
         this.olt = olt;
      }

      public void Get()
      {
         TryGet().ThrowErrorExceptions();
      }

      public GetAutonomousMessageControlRequest.SendResult TryGet()
      {
         GetAutonomousMessageControlRequest request = new GetAutonomousMessageControlRequest();
         // On failure the result is returned with the local flags unchanged, so the caller can
         // inspect it or let Get call ThrowErrorExceptions.
         GetAutonomousMessageControlRequest.SendResult result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            this.AutoReportAlarms = result.Response.AutoReportAlarms;
            this.AutoReportDiscoveries = result.Response.AutoReportDiscoveries;
         }
         return result;
      }

      public void Set()
      {
         TrySet().ThrowErrorExceptions();
      }

      public SetAutonomousMessageControlRequest.SendResult TrySet()
      {
         SetAutonomousMessageControlRequest request = new SetAutonomousMessageControlRequest();
         request.AutoReportAlarms = this.AutoReportAlarms;
         request.AutoReportDiscoveries = this.AutoReportDiscoveries;
         // A successful Set does not re-read the OLT, so the local flags reflect what was
         // requested, not a fresh reading.
         SetAutonomousMessageControlRequest.SendResult result = request.TrySend(olt);
         return result;
      }

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      public AutonomousMessageControlUtil Clone()
      {
         AutonomousMessageControlUtil clone = new AutonomousMessageControlUtil(olt);
         clone.AutoReportAlarms = this.AutoReportAlarms;
         clone.AutoReportDiscoveries = this.AutoReportDiscoveries;
         return clone;
      }

      object ICloneable.Clone()
      {
         return this.Clone();
      }

      /// <summary>
      /// Only the two flags are compared, so utilities bound to different connections are equal
      /// when their flags match.
      /// </summary>
      public bool Equals(AutonomousMessageControlUtil other)
      {
         if (other == null)
            return false;
         return this.AutoReportAlarms.Equals(other.AutoReportAlarms) &&
                this.AutoReportDiscoveries.Equals(other.AutoReportDiscoveries);
      }

      /// <summary>
      /// Packs object to binary writer.
      /// </summary>
      /// <param name="writer">To be packed into.</param>
      public override void Pack(BinaryWriter writer)
      {
         // BinaryWriter writes each bool as one byte, so the packed form is always two bytes, with
         // the alarms flag first.
         writer.Write(AutoReportAlarms);
         writer.Write(AutoReportDiscoveries);
      }

      /// <summary>
      /// Unpacks object from binary reader.
      /// </summary>
      /// <param name="reader">To be unpacked from.</param>
      public override void Unpack(BinaryReader reader)
      {
         // Each read is wrapped separately so the exception names the failing field. If the stream
         // holds only one byte, AutoReportAlarms is already updated when the second read throws.
         try
         {
            AutoReportAlarms = reader.ReadBoolean();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("AutoReportAlarms");
         }

         try
         {
            AutoReportDiscoveries = reader.ReadBoolean();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("AutoReportDiscoveries");
         }
      }

   }
}
