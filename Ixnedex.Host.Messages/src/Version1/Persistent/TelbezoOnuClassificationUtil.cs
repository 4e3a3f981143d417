/*
 * Holds a local copy of one ONU port's Telbezo classification rules and synchronizes it with the
 * OLT. TryGet reads the rules for TargetPort, and TryAdd and TryDelete send the current port and
 * rules. Each Try method returns the typed send result and updates local state from the response
 * only on success; Get, Add and Delete call ThrowErrorExceptions on that result. Setters reject
 * null, require matching list bounds and raise PropertyChanged. Pack and Unpack handle the port
 * label, then a count byte, then the rules.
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
   public class TelbezoOnuClassificationUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuClassificationUtil>
   {
      private OltCommunication olt;
      private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel targetPort;
      /// <summary>
      /// Starts as a new empty list. Its MinimumEntries and MaximumEntries fix the bounds that any
      /// list later assigned through Rules must match.
      /// </summary>
      private BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule> rules;

      public TelbezoOnuClassificationUtil(OltCommunication olt)
      {
         ReInitializeOltConnection(olt);
         targetPort = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel();
         rules = new BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule>();
      }

      public TelbezoOnuClassificationUtil() : this((OltCommunication)null)
      {
      }

      /// <summary>
      /// Target ONU port
      /// </summary>
      public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel TargetPort
      {
         get { return targetPort; }
         set
         {
            if (value == this.TargetPort)
               return;

            if (value == null)
               throw new ArgumentNullException();

            targetPort = value;
            OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
         }
      }

      /// <summary>
      /// Number of elements in Rules
      /// </summary>
      public byte RulesCount
      {
         // The cast keeps only the low byte of Count; for example, 300 entries would give 44.
         get { return (byte)Rules.Count; }
      }

      /// <summary>
      /// Classification rules
      /// </summary>
      public BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule> Rules
      {
         get { return rules; }
         set
         {
            if (value == this.Rules)
               return;

            if (value == null)
               throw new ArgumentNullException();

            // This check also applies in TryGet, where the response's list is assigned through
            // this setter and throws ArgumentException if its bounds differ.
            if ((value.MinimumEntries != this.rules.MinimumEntries) ||
                (value.MaximumEntries != this.rules.MaximumEntries))
                throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

            // The given list instance is stored as is, so later changes made through that
            // reference show up here.
            rules = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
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

      public GetTelbezoOnuClassificationRequest.SendResult TryGet()
      {
         GetTelbezoOnuClassificationRequest request = new GetTelbezoOnuClassificationRequest();
         // The request carries only the port. On success, both the port and the rule list are
         // replaced from the response.
         request.TargetPort = this.TargetPort;
         GetTelbezoOnuClassificationRequest.SendResult result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            this.TargetPort = result.Response.TargetPort;
            this.Rules = result.Response.Rules;
         }
         return result;
      }

      public void Add()
      {
         TryAdd().ThrowErrorExceptions();
      }

      public AddTelbezoOnuClassificationRequest.SendResult TryAdd()
      {
         AddTelbezoOnuClassificationRequest request = new AddTelbezoOnuClassificationRequest();
         request.TargetPort = this.TargetPort;
         // The current rules are sent as they stand. On success only TargetPort is refreshed, and
         // the local rules are left untouched.
         request.Rules = this.Rules;
         AddTelbezoOnuClassificationRequest.SendResult result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            this.TargetPort = result.Response.TargetPort;
         }
         return result;
      }

      public void Delete()
      {
         TryDelete().ThrowErrorExceptions();
      }

      public DeleteTelbezoOnuClassificationRequest.SendResult TryDelete()
      {
         DeleteTelbezoOnuClassificationRequest request = new DeleteTelbezoOnuClassificationRequest();
         request.TargetPort = this.TargetPort;
         request.Rules = this.Rules;
         DeleteTelbezoOnuClassificationRequest.SendResult result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            this.TargetPort = result.Response.TargetPort;
         }
         return result;
      }

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      public TelbezoOnuClassificationUtil Clone()
      {
         TelbezoOnuClassificationUtil clone = new TelbezoOnuClassificationUtil(olt);
         clone.TargetPort = this.TargetPort.Clone();
         clone.Rules = this.Rules.Clone();
         return clone;
      }

      object ICloneable.Clone()
      {
         return this.Clone();
      }

      public bool Equals(TelbezoOnuClassificationUtil other)
      {
         if (other == null)
            return false;
         // TargetPort is compared with Equals and Rules with EntriesEqual; the connection plays no
         // part.
         return this.TargetPort.Equals(other.TargetPort) &&
                this.Rules.EntriesEqual(other.Rules);
      }

      /// <summary>
      /// Packs object to binary writer.
      /// </summary>
      /// <param name="writer">To be packed into.</param>
      public override void Pack(BinaryWriter writer)
      {
         // The count byte sits between the port label and the rules; three rules, for example,
         // write the label, the byte 3, then three packed rules.
         TargetPort.Pack(writer);
         writer.Write(RulesCount);
         for (int i = 0; i < Rules.Count; i++)
         {
            Rules[i].Pack(writer);
         }
      }

      /// <summary>
      /// Unpacks object from binary reader.
      /// </summary>
      /// <param name="reader">To be unpacked from.</param>
      public override void Unpack(BinaryReader reader)
      {
         // A nested MessageUnpackException is rethrown with this field's name and the inner
         // FailurePath. Other exception types pass through unwrapped.
         try
         {
            // The existing label is filled in place and the rule list is cleared and refilled, so
            // Unpack raises no PropertyChanged for either.
            TargetPort.Unpack(reader);
         }
         catch (MessageUnpackException ex)
         {
            throw new MessageUnpackException("TargetPort", ex.FailurePath);
         }

         byte rulesCount = 0;
         try
         {
            rulesCount = reader.ReadByte();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("RulesCount");
         }

         try
         {
            // Clearing first makes the loop read exactly rulesCount entries, and none when the
            // count is 0. If a rule fails partway, the list keeps the rules read before it.
            Rules.Clear();
            while (Rules.Count < rulesCount)
            {
               Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule rule = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule();
               rule.Unpack(reader);
               Rules.Add(rule);
            }
         }
         catch (MessageUnpackException ex)
         {
            throw new MessageUnpackException("Rules", ex.FailurePath);
         }
      }
   }
}
