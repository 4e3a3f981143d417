using System;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures {


   public sealed class AlarmInfoNonStat : AlarmInfoBase, IEquatable<AlarmInfoNonStat> {

      public AlarmInfoNonStat() {
         // Both constructors start here, since the two-argument one chains through this(), so
         // every new instance begins with AlarmId set to NoAlarm.
         AlarmId = Alarm.NoAlarm;
      }

      public AlarmInfoNonStat(bool alarmState, byte alarmCount)
         : this() {
         AlarmState = alarmState;
         AlarmCount = alarmCount;
      }

      public bool Equals(AlarmInfoNonStat other) {
         return other != null && base.Equals(other);
      }

      public override bool Equals(AlarmInfoBase other) {
	      // Because the class is sealed, this check passes only for AlarmInfoNonStat itself, so
	      // other AlarmInfoBase types compare unequal before the cast.
	      return other != null && typeof(AlarmInfoNonStat).IsAssignableFrom(other.GetType())
		     && Equals((AlarmInfoNonStat)other);
      }

      /// <summary>
      /// Writes nothing beyond what the base writes.
      /// </summary>
      public override void Pack(BinaryWriter writer) {
         base.Pack(writer);
      }

      /// <summary>
      /// Copies AlarmId, state and count.
      /// </summary>
      public AlarmInfoNonStat CloneSpecific() {
         var clone = new AlarmInfoNonStat(); 
         clone.AlarmId = AlarmId;
         clone.AlarmState = AlarmState;
         clone.AlarmCount = AlarmCount;

         return clone;
      }

      protected override int GetSpecificByteLength() {
         // Zero matches Pack adding no bytes of its own.
         var length = 0;
         
         return length;
      }

      protected override void UnpackClassifiedFields(BinaryReader reader) {
         // Reads every byte from the reader's current position to the stream's end, consuming the
         // rest of the input.
         unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
      }

      /// <summary>
      /// Returns the same copy as CloneSpecific, typed as object.
      /// </summary>
      public override object Clone() {
         return CloneSpecific();
      }

   }

}
