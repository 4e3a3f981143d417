/*
 * Keeps a local copy of one ONU MDIO register (Port, Reg, Mask, Val) that can be refreshed from
 * the OLT or pushed to it. TryGet sends a GetOnuMdioRequest for the current Port and Reg and, on
 * success, copies all four reply values into the properties. TrySet sends a SetOnuMdioRequest with
 * all four values and refreshes only Port and Reg. Get and Set raise errors instead of returning
 * the result. Property setters raise PropertyChanged only when a value changes, and Pack and
 * Unpack serialize the four fields in one fixed order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent {
   public class OnuMdioUtil : PackableNotifyBase, ICloneable, IEquatable<OnuMdioUtil> {

      /// <summary>
      /// May be null, as the parameterless constructor shows. It is used only when Get or Set sends
      /// a message, and ReInitializeOltConnection can replace it at any time.
      /// </summary>
      private OltCommunication olt;
      private PortLabel port;
      private UInt16 reg;
      private UInt16 mask;
      private UInt16 val;

      /// <summary>
      /// Port starts as a new PortLabel, so Pack and Unpack never see a null port; the numeric
      /// fields start at zero.
      /// </summary>
      public OnuMdioUtil(OltCommunication olt) {
         ReInitializeOltConnection(olt);
         port = new PortLabel();
         reg = 0;
         mask = 0;
         val = 0;
      }

      public OnuMdioUtil() : this(null) {

      }

      #region Port

      public PortLabel Port {
         get {
            return port; 
         }
         // An equal value returns early without notifying. Null is rejected, so the getter keeps
         // returning a usable label.
         set { 
            if (value == Port) return;
            if (value == null) {
               throw new System.ArgumentNullException();
            }
            port = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Port")); 
         }
      }

      #endregion

      #region Reg

      public UInt16 Reg {
         get {
            return reg; 
         }
         set { 
            if (value == Reg) return;
            reg = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Reg")); 
         }
      }

      #endregion

      #region Mask

      public UInt16 Mask {
         get {
            return mask; 
         }
         set { 
            if (value == Mask) return;
            mask = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Mask")); 
         }
      }

      #endregion

      #region Val

      public UInt16 Val {
         get {
            return val; 
         }
         set { 
            if (value == Val) return;
            val = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Val")); 
         }
      }

      #endregion

      public void ReInitializeOltConnection(OltCommunication olt) {
         this.olt = olt;
      }

      public void Get() {
         ((SendRawMessageResponse) TryGet()).ThrowErrorExceptions();
      }

      /// <summary>
      /// The request shares this instance's PortLabel object rather than a clone. On success each
      /// setter raises PropertyChanged only for a value that differs, so if only Val changed, only
      /// Val notifies. On failure the properties keep their old values.
      /// </summary>
      public GetOnuMdioRequest.SendResult TryGet() {
         var msg = new GetOnuMdioRequest();
         msg.Port = this.Port;
         msg.Reg = this.Reg;
         var result = msg.TrySend(olt);
         if (result.IsSuccess) {
            Port = result.Response.Port;
            Reg = result.Response.Reg;
            Mask = result.Response.Mask;
            Val = result.Response.Val;
         }
         return result;
      }

      public void Set() {
         ((SendRawMessageResponse) TrySet()).ThrowErrorExceptions();
      }

      /// <summary>
      /// Only the ID fields are refreshed from the reply; Mask and Val keep the values that were
      /// sent.
      /// </summary>
      public SetOnuMdioRequest.SendResult TrySet() {
         var msg = new SetOnuMdioRequest();
         msg.Port = this.Port;
         msg.Reg = this.Reg;
         msg.Mask = this.Mask;
         msg.Val = this.Val;
         var result = msg.TrySend(olt);
         if (result.IsSuccess) {
            Port = result.Response.Port;
            Reg = result.Response.Reg;
         }
         return result;
      }

      /// <summary>
      /// The clone shares the same OLT connection but gets its own Port through Clone; events
      /// raised by its setters fire only on the clone.
      /// </summary>
      public OnuMdioUtil Clone() {
         OnuMdioUtil clone = new OnuMdioUtil(olt);
         clone.Port = this.Port.Clone();
         clone.Reg = this.Reg;
         clone.Mask = this.Mask;
         clone.Val = this.Val;
         return clone;
      }

      object ICloneable.Clone() {
         return Clone();
      }

      /// <summary>
      /// Compares only the four data fields; the OLT connection plays no part.
      /// </summary>
      public bool Equals(OnuMdioUtil other) {
         if ((object) other == null) return false;
         return Port.Equals(other.Port) && 
            Reg.Equals(other.Reg) && 
            Mask.Equals(other.Mask) && 
            Val.Equals(other.Val);
      }

      /// <summary>
      /// Writes Port, then Reg, Mask and Val as little-endian UInt16 values through BinaryWriter.
      /// Unpack must read them back in this same order.
      /// </summary>
      public override void Pack(BinaryWriter writer) { 
         Port.Pack(writer);
         writer.Write(Reg);
         writer.Write(Mask);
         writer.Write(Val);
      }

      /// <summary>
      /// Each field is read in its own try block, so any failure, such as a truncated stream,
      /// becomes a MessageUnpackException naming that field. Port is unpacked into the existing
      /// PortLabel and raises no PropertyChanged, while Reg, Mask and Val go through their setters.
      /// Fields read before a failure keep their new values.
      /// </summary>
      public override void Unpack(BinaryReader reader) {
         try {
            Port.Unpack(reader);
         } catch (Exception) {
            throw new MessageUnpackException("Port");
         }

         try {
            Reg = reader.ReadUInt16();
         } catch (Exception) {
            throw new MessageUnpackException("Reg");
         }

         try {
            Mask = reader.ReadUInt16();
         } catch (Exception) {
            throw new MessageUnpackException("Mask");
         }

         try {
            Val = reader.ReadUInt16();
         } catch (Exception) {
            throw new MessageUnpackException("Val");
         }
      }
   }
}
