/*
 * Defines the packable parts of a domain's rule configuration: a family of rule actions, the rules
 * and clauses that hold them, rule paths, domain selectors, and the HostIfDomain message that
 * carries them. Each concrete action class except the shared queue base carries an
 * OltRuleActionClassifier attribute naming the same code its constructors store in action. Each
 * also sets length, either as a fixed number or from its operand value's GetLength(). OltRule,
 * OltDomainRulePath and HostIfDomain pair every array with a byte count field, and nothing here
 * keeps the two in step after construction. AutoPacker packs the fields marked with MessageField,
 * so the field order and the flags on each field are part of the layout.
 */
using System;
using AutoPacker;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;

namespace OltMessages
{
   /// <summary>
   /// The classifier attribute and the action assigned in the constructor use the same code; if one
   /// is changed, the other must change with it.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.OutputFieldOr)]
   public class OltRuleActionOrOutputField : OltRuleAction
   {
      /// <summary>
      /// Holds a polymorphic operand value. Its GetLength() sets this action's length only at
      /// construction, so replacing the field afterwards leaves length stale.
      /// </summary>
      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldOperandValue operandAndValue;

      /// <summary>
      /// Defaults to a Vlan0Cos operand value, so a parameterless instance has a non-null operand
      /// and a length taken from it.
      /// </summary>
      public OltRuleActionOrOutputField()
         : this(new OltRuleFieldOperandValueVlan0Cos()) { }

      public OltRuleActionOrOutputField(OltRuleFieldOperandValue value)
      {
         action = OltRuleActions.OutputFieldOr;
         operandAndValue = value;
         // A null value skips the length assignment and keeps whatever the base class holds.
         // Equals calls operandAndValue.Equals, so comparisons need a non-null operand.
         if(value != null)
         {
            length = value.GetLength();
         }
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionOrOutputField)
         {
            OltRuleActionOrOutputField rhs = (OltRuleActionOrOutputField)obj;
            // The operand value is compared first, and only a match goes on to the base class's
            // comparison.
            return operandAndValue.Equals(rhs.operandAndValue) && base.Equals(obj);
         }
         return false;
      }

      /// <summary>
      /// Defers to the base hash and does not mix in operandAndValue.
      /// </summary>
      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Carries an operand, a source field selector and a reserved byte. The constructor fixes length
   /// at 3 for these three packed fields, so adding or resizing a field means updating that number.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.OutputFieldCopy)]
   public class OltRuleActionCopyOutputField : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldOperand operand;

      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldSelect source;

      /// <summary>
      /// Nothing here assigns it, so it packs at its default of 0, and Equals leaves it out.
      /// </summary>
      [MessageField(PackAttributes.IsList)]
      public byte reserved;

      /// <summary>
      /// The default pairs the Vlan0Cos operand with the SVlan0 source.
      /// </summary>
      public OltRuleActionCopyOutputField()
         : this(OltRuleFieldOperand.Vlan0Cos, OltRuleFieldSelect.SVlan0) { }

      public OltRuleActionCopyOutputField(OltRuleFieldOperand operand, OltRuleFieldSelect source)
      {
         action = OltRuleActions.OutputFieldCopy;
         this.operand = operand;
         this.source = source;
         length = 3;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionCopyOutputField)
         {
            OltRuleActionCopyOutputField rhs = (OltRuleActionCopyOutputField)obj;
            // Both enums are compared by value; reserved takes no part.
            return operand.Equals(rhs.operand) && source.Equals(rhs.source) && base.Equals(obj);
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Has the same layout and rules as the OR output-field action, and differs only in its action
   /// code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.OutputFieldSet)]
   public class OltRuleActionSetOutputField : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldOperandValue operandAndValue;

      public OltRuleActionSetOutputField()
         : this(new OltRuleFieldOperandValueVlan0Cos()) { }

      public OltRuleActionSetOutputField(OltRuleFieldOperandValue value)
      {
         action = OltRuleActions.OutputFieldSet;
         // The action code is set before length, and neither depends on the other.
         operandAndValue = value;
         if(value != null)
         {
            // As in the OR variant, length follows the operand value's own size, so operands of
            // different sizes give different lengths.
            length = value.GetLength();
         }
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionSetOutputField)
         {
            OltRuleActionSetOutputField rhs = (OltRuleActionSetOutputField)obj;
            return operandAndValue.Equals(rhs.operandAndValue) && base.Equals(obj);
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload, so length is 0, and the type test plus the base comparison are all that tell
   /// two instances apart.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.CaptureToHostPostMod)]
   public class OltRuleActionCaptureToHostPostMod : OltRuleAction
   {
      public OltRuleActionCaptureToHostPostMod()
      {
         action = OltRuleActions.CaptureToHostPostMod;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return (obj is OltRuleActionCaptureToHostPostMod) && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         // The hash comes from the ToString text rather than from the base hash, unlike the
         // output-field actions above.
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has the third copy of the operand-and-value layout. Only the OutputFieldAdd code separates it
   /// from the Set and OR variants.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.OutputFieldAdd)]
   public class OltRuleActionAddOutputField : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldOperandValue operandAndValue;

      public OltRuleActionAddOutputField()
         : this(new OltRuleFieldOperandValueVlan0Cos()) { }

      public OltRuleActionAddOutputField(OltRuleFieldOperandValue value)
      {
         action = OltRuleActions.OutputFieldAdd;
         operandAndValue = value;
         if(value != null)
         {
            length = value.GetLength();
         }
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionAddOutputField)
         {
            OltRuleActionAddOutputField rhs = (OltRuleActionAddOutputField)obj;
            // Needs a non-null operandAndValue on this side. On the other side, the result depends
            // on what the operand's Equals does with null.
            return operandAndValue.Equals(rhs.operandAndValue) && base.Equals(obj);
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload, like the post-mod capture action, and uses the domain variant of the code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.CaptureToHostPreModDomain)]
   public class OltRuleActionCaptureToHostPreModDomain : OltRuleAction
   {
      public OltRuleActionCaptureToHostPreModDomain()
      {
         action = OltRuleActions.CaptureToHostPreModDomain;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return (obj is OltRuleActionCaptureToHostPreModDomain) && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload, and the domain variant of the post-mod capture code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.CaptureToHostPostModDomain)]
   public class OltRuleActionCaptureToHostPostModDomain : OltRuleAction
   {
      public OltRuleActionCaptureToHostPostModDomain()
      {
         action = OltRuleActions.CaptureToHostPostModDomain;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return (obj is OltRuleActionCaptureToHostPostModDomain) && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Its one field is a VLAN layer bitmap, counted as length 1.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearCos)]
   public class OltRuleActionClearCos : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap vlan;

      public OltRuleActionClearCos()
      {
         action = OltRuleActions.ClearCos;
         length = 1;
      }

      /// <summary>
      /// Chains to the parameterless constructor first, so action and length are set before vlan is
      /// assigned.
      /// </summary>
      public OltRuleActionClearCos(VlanLayerBitmap vlan)
         : this()
      {
         this.vlan = vlan;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionClearCos)
         {
            OltRuleActionClearCos rhs = obj as OltRuleActionClearCos;
            // Enum values are compared with ==, after the base check.
            return base.Equals(obj) && vlan == rhs.vlan;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Unlike SetCos, its parameterless constructor chains to the two-argument one with Vlan0 and
   /// cos 0, so all setup lives in one place.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetCosWithReplaceTag)]
   public class OltRuleActionSetCosWithReplaceTag : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap vlan;
      [MessageField(PackAttributes.IsList)]
      public byte cos;

      public OltRuleActionSetCosWithReplaceTag()
         : this(VlanLayerBitmap.Vlan0, 0)
      {
      }

      public OltRuleActionSetCosWithReplaceTag(VlanLayerBitmap vlan, byte cos)
      {
         action = OltRuleActions.SetCosWithReplaceTag;
         // A length of 2 covers the vlan bitmap and the cos byte.
         length = 2;
         this.vlan = vlan;
         this.cos = cos;
      }

      public override bool Equals(object obj)
      {
         if (obj is OltRuleActionSetCosWithReplaceTag)
         {
            OltRuleActionSetCosWithReplaceTag _obj = (OltRuleActionSetCosWithReplaceTag)obj;
            return base.Equals(obj)
               && vlan == _obj.vlan
               && cos == _obj.cos
               ;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has the same two fields as the replace-tag variant, but the setup runs the other way: the
   /// two-argument constructor chains to the parameterless one.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetCos)]
   public class OltRuleActionSetCos : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap vlan;
      [MessageField(PackAttributes.IsList)]
      public byte cos;

      /// <summary>
      /// Leaves vlan at the enum's zero value and cos at 0.
      /// </summary>
      public OltRuleActionSetCos()
      {
         action = OltRuleActions.SetCos;
         length = 2;
      }

      public OltRuleActionSetCos(VlanLayerBitmap vlan, byte cos)
         : this()
      {
         this.vlan = vlan;
         this.cos = cos;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionSetCos)
         {
            OltRuleActionSetCos rhs = obj as OltRuleActionSetCos;
            return base.Equals(obj)
               && vlan == rhs.vlan
               && cos == rhs.cos;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload. Equals is a bare type test and does not call base.Equals, so any two
   /// instances compare equal.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearTos)]
   public class OltRuleActionClearTos : OltRuleAction
   {
      public OltRuleActionClearTos()
      {
         action = OltRuleActions.ClearTos;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return obj is OltRuleActionClearTos;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Its single tos byte gives length 1.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetTos)]
   public class OltRuleActionSetTos : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public byte tos;

      public OltRuleActionSetTos()
      {
         action = OltRuleActions.SetTos;
         length = 1;
      }

      /// <summary>
      /// Chains to the parameterless constructor for action and length, then stores tos.
      /// </summary>
      public OltRuleActionSetTos(byte tos) : this()
      {
         this.tos = tos;
      }

      public override bool Equals(object obj)
      {
         // Compares the type and tos only, without the base comparison the other actions use.
         return obj is OltRuleActionSetTos && ((OltRuleActionSetTos)obj).tos == tos;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// A length of 3 covers the vlan bitmap and the new VLAN tag.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.CopyCos)]
   public class OltRuleActionCopyCos : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap vlan;
      [MessageField(PackAttributes.IsList)]
      public VlanTag newVid = new VlanTag();

      public OltRuleActionCopyCos()
      {
         action = OltRuleActions.CopyCos;
         length = 3;
      }

      /// <summary>
      /// Replaces newVid with the given tag. Passing null here would make a later Equals call on
      /// this instance throw.
      /// </summary>
      public OltRuleActionCopyCos(VlanLayerBitmap vlan, VlanTag vid)
         : this()
      {
         this.vlan = vlan;
         this.newVid = vid;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionCopyCos)
         {
            OltRuleActionCopyCos rhs = obj as OltRuleActionCopyCos;
            return base.Equals(obj)
               && vlan == rhs.vlan
               && newVid.Equals(rhs.newVid);
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Both constructors set action and length on their own instead of chaining, so a change to one
   /// must be copied to the other.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.IncrementStatistic)]
   public class OltRuleActionIncrementStat : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public ushort statNum;

      public OltRuleActionIncrementStat()
      {
         action = OltRuleActions.IncrementStatistic;
         // A length of 2 matches the ushort statNum; without arguments the statistic number stays
         // 0.
         length = 2;
      }

      public OltRuleActionIncrementStat(ushort statNum)
      {
         action = OltRuleActions.IncrementStatistic;
         length = 2;
         this.statNum = statNum;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionIncrementStat)
         {
            OltRuleActionIncrementStat rhs = obj as OltRuleActionIncrementStat;
            return base.Equals(obj) && statNum == rhs.statNum;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// The 16-bit portBitmap gives a length of 2. Without arguments the bitmap stays 0.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetDiscard)]
   public class OltRuleActionSetDiscard : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public ushort portBitmap;

      public OltRuleActionSetDiscard()
      {
         action = OltRuleActions.SetDiscard;
         length = 2;
      }

      public OltRuleActionSetDiscard(ushort portBitmap)
         :this()
      {
         this.portBitmap = portBitmap;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionSetDiscard)
         {
            OltRuleActionSetDiscard rhs = obj as OltRuleActionSetDiscard;
            return base.Equals(obj) && portBitmap == rhs.portBitmap;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has the same layout as SetDiscard, and only the action code differs.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearDiscard)]
   public class OltRuleActionClearDiscard : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public ushort portBitmap;

      public OltRuleActionClearDiscard()
      {
         action = OltRuleActions.ClearDiscard;
         length = 2;
      }

      public OltRuleActionClearDiscard(ushort portBitmap)
         : this()
      {
         this.portBitmap = portBitmap;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionClearDiscard)
         {
            OltRuleActionClearDiscard rhs = obj as OltRuleActionClearDiscard;
            return base.Equals(obj) && portBitmap == rhs.portBitmap;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload and a length of 0, and is compared only by type and the base check.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.NoOperation)]
   public class OltRuleActionNoOperation : OltRuleAction
   {
      public OltRuleActionNoOperation()
      {
         action = OltRuleActions.NoOperation;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return (obj is OltRuleActionNoOperation) && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// A length of 5 covers the layer bitmap, the ethertype and the VLAN tag.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.AddVlanTag)]
   public class OltRuleActionAddVlan : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap layer;
      [MessageField(PackAttributes.IsList)]
      public VlanEthertype vlanEthertype;
      /// <summary>
      /// Starts as a fresh VlanTag, so a parameterless instance never holds a null vid.
      /// </summary>
      [MessageField(PackAttributes.IsList)]
      public VlanTag vid = new VlanTag();

      public OltRuleActionAddVlan()
      {
         action = OltRuleActions.AddVlanTag;
         length = 5;
      }

      /// <summary>
      /// Does not chain to the parameterless constructor; action and length are repeated here and
      /// must stay identical.
      /// </summary>
      public OltRuleActionAddVlan(VlanLayerBitmap layer, VlanEthertype ether, VlanTag vid)
      {
         action = OltRuleActions.AddVlanTag;
         length = 5;
         this.layer = layer;
         this.vlanEthertype = ether;
         this.vid = vid;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionAddVlan)
         {
            OltRuleActionAddVlan rhs = obj as OltRuleActionAddVlan;
            // Compares layer, ethertype and vid after the base check. The vid test uses whatever
            // == means for VlanTag.
            return base.Equals(obj)
               && layer == rhs.layer
               && rhs.vlanEthertype == vlanEthertype
               && vid == rhs.vid;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Its one field is a layer bitmap, counted as length 1. Its constructors repeat the setup
   /// instead of chaining.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.DeleteVlanTag)]
   public class OltRuleActionDeleteVlan : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap layer;

      public OltRuleActionDeleteVlan()
      {
         action = OltRuleActions.DeleteVlanTag;
         length = 1;
      }

      public OltRuleActionDeleteVlan(VlanLayerBitmap layer)
      {
         action = OltRuleActions.DeleteVlanTag;
         length = 1;
         this.layer = layer;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionDeleteVlan)
         {
            OltRuleActionDeleteVlan rhs = obj as OltRuleActionDeleteVlan;
            return base.Equals(obj) && layer == rhs.layer;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has no payload, and the pre-mod capture code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.CaptureToHostPreMod)]
   public class OltRuleActionCaptureToHostPreMod : OltRuleAction
   {
      public OltRuleActionCaptureToHostPreMod()
      {
         action = OltRuleActions.CaptureToHostPreMod;
         length = 0;
      }

      public override bool Equals(object obj)
      {
         return (obj is OltRuleActionCaptureToHostPreMod) && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Its one field is a layer bitmap, counted as length 1. It pairs with the add-VLAN action
   /// through its code only; nothing here links the two.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearAddVlan)]
   public class OltRuleActionClearAddVlan : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap layer;

      public OltRuleActionClearAddVlan()
      {
         action = OltRuleActions.ClearAddVlan;
         length = 1;
      }

      public OltRuleActionClearAddVlan(VlanLayerBitmap layer)
      {
         action = OltRuleActions.ClearAddVlan;
         length = 1;
         this.layer = layer;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionClearAddVlan)
         {
            OltRuleActionClearAddVlan rhs = obj as OltRuleActionClearAddVlan;
            return base.Equals(obj) && layer == rhs.layer;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Has the same shape as ClearAddVlan, with the ClearDeleteVlan code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearDeleteVlan)]
   public class OltRuleActionClearDeleteVlan : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public VlanLayerBitmap layer;

      public OltRuleActionClearDeleteVlan()
      {
         action = OltRuleActions.ClearDeleteVlan;
         length = 1;
      }

      public OltRuleActionClearDeleteVlan(VlanLayerBitmap layer)
      {
         action = OltRuleActions.ClearDeleteVlan;
         length = 1;
         this.layer = layer;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionClearDeleteVlan)
         {
            OltRuleActionClearDeleteVlan rhs = obj as OltRuleActionClearDeleteVlan;
            return base.Equals(obj) && layer == rhs.layer;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Shared base for the three queue actions. It holds the queue label and fixes length at 4, but
   /// it sets no action code and carries no classifier attribute. Each subclass therefore assigns
   /// action after this constructor returns.
   /// </summary>
   public class OltRuleActionQueueBase : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public LabelOltQueue queue;

      /// <summary>
      /// Falls back to a fresh LabelOltQueue, so a queue label is present unless the caller passes
      /// null.
      /// </summary>
      public OltRuleActionQueueBase()
         : this(new LabelOltQueue()) { }

      public OltRuleActionQueueBase(LabelOltQueue queue)
      {
         length = 4;
         this.queue = queue;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionQueueBase)
         {
            OltRuleActionQueueBase rhs = (OltRuleActionQueueBase)obj;
            // Compares the queue label with == after the base comparison.
            return base.Equals(obj) && queue == rhs.queue;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Gets its payload and length from the queue base and adds only the SetQueue code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetQueue)]
   public class OltRuleActionSetQueue : OltRuleActionQueueBase
   {
      public OltRuleActionSetQueue()
         : this(new LabelOltQueue()) { }

      public OltRuleActionSetQueue(LabelOltQueue queue)
         : base(queue)
      {
         // This runs after the base constructor, so this assignment is what gives the instance its
         // code.
         action = OltRuleActions.SetQueue;
      }

      public override bool Equals(object obj)
      {
         // The other object must be a SetQueue or a subclass before the base compares queue
         // labels.
         return obj is OltRuleActionSetQueue && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// A sibling of SetQueue on the same base, with the SetQueuePending code.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetQueuePending)]
   public class OltRuleActionSetQueuePending : OltRuleActionQueueBase
   {
      public OltRuleActionSetQueuePending()
         : this(new LabelOltQueue()) { }

      public OltRuleActionSetQueuePending(LabelOltQueue queue)
         : base(queue)
      {
         action = OltRuleActions.SetQueuePending;
      }
      public override bool Equals(object obj)
      {
         return obj is OltRuleActionSetQueuePending && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Derives from SetQueue rather than from the queue base. Its construction therefore passes
   /// through SetQueue's constructor, which stores the SetQueue code first.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.ClearQueuePending)]
   public class OltRuleActionClearQueuePending : OltRuleActionSetQueue
   {
      public OltRuleActionClearQueuePending()
         : this(new LabelOltQueue()) { }

      public OltRuleActionClearQueuePending(LabelOltQueue queue)
         : base(queue)
      {
         // Overwrites the SetQueue code that the base constructor stored. Without this line the
         // instance would carry SetQueue.
         action = OltRuleActions.ClearQueuePending;
      }
      public override bool Equals(object obj)
      {
         // Passes three type tests on the way down (this class, SetQueue, the queue base) before
         // the queue labels are compared.
         return obj is OltRuleActionClearQueuePending && base.Equals(obj);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// A length of 4 covers linkOffset and destId. Neither constructor sets linkOffset, so it stays
   /// 0 unless assigned directly, yet Equals still compares it.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetUnicastLink)]
   public class OltRuleActionSetUnicastLink : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public ushort linkOffset;
      [MessageField(PackAttributes.IsList)]
      public DestinationId destId = new DestinationId();

      public OltRuleActionSetUnicastLink()
      {
         action = OltRuleActions.SetUnicastLink;
         length = 4;
      }

      /// <summary>
      /// Does not chain to the parameterless constructor, so action and length are repeated here.
      /// </summary>
      public OltRuleActionSetUnicastLink(DestinationId id)
      {
         action = OltRuleActions.SetUnicastLink;
         length = 4;
         destId = id;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionSetUnicastLink)
         {
            OltRuleActionSetUnicastLink rhs = obj as OltRuleActionSetUnicastLink;
            return base.Equals(obj) && destId.Equals(rhs.destId) && linkOffset.Equals(rhs.linkOffset);
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Mirrors the unicast link action, with a DomainId and a multicast offset. Its constructors
   /// also leave the offset at 0.
   /// </summary>
   [OltRuleActionClassifier(OltRuleActions.SetMulticastLink)]
   public class OltRuleActionSetMulticastLink : OltRuleAction
   {
      [MessageField(PackAttributes.IsList)]
      public ushort multicastLinkOffset;
      [MessageField(PackAttributes.IsList)]
      public DomainId domainId = new DomainId();

      public OltRuleActionSetMulticastLink()
      {
         action = OltRuleActions.SetMulticastLink;
         length = 4;
      }

      public OltRuleActionSetMulticastLink(DomainId id)
      {
         action = OltRuleActions.SetMulticastLink;
         length = 4;
         domainId = id;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRuleActionSetMulticastLink)
         {
            OltRuleActionSetMulticastLink rhs = obj as OltRuleActionSetMulticastLink;
            // The domain IDs are compared through Equals and the offsets with ==, after the base
            // check.
            return base.Equals(obj) && domainId.Equals(rhs.domainId) && multicastLinkOffset == rhs.multicastLinkOffset;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return ToString().GetHashCode();
      }
   }

   /// <summary>
   /// Groups rules under a path ID, with ruleCount declared ahead of pathId and the rules array.
   /// </summary>
   public class OltDomainRulePath : AutoPackable
   {
      [MessageField(PackAttributes.IsList | PackAttributes.ListCountPrefix)]
      public byte ruleCount;
      [MessageField(PackAttributes.IsList)]
      public PathId pathId = new PathId();
      [MessageField(PackAttributes.IsList)]
      public OltRule[] rules = new OltRule[0];

      public OltDomainRulePath()
      { }

      /// <summary>
      /// The params form lets rules be passed one by one, and a call with none gives an empty array
      /// and a count of 0. The count is cast to a byte in the default unchecked context, so 300
      /// rules would record 44.
      /// </summary>
      public OltDomainRulePath(PathId id, params OltRule[] rules)
      {
         pathId = id;
         ruleCount = (byte)rules.Length;
         this.rules = rules;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltDomainRulePath)
         {
            OltDomainRulePath rhs = obj as OltDomainRulePath;
            // object.Equals accepts a null pathId on either side; a count mismatch ends the test
            // early.
            if(object.Equals(pathId, rhs.pathId) && ruleCount == rhs.ruleCount)
            {
               // The loop runs to rhs.ruleCount, which equals ruleCount at this point, and indexes
               // both arrays. Each array must therefore hold at least that many rules.
               for(int i = 0; i < rhs.ruleCount; i++)
               {
                  if(!rules[i].Equals(rhs.rules[i]))
                     return false;
               }
               return true;
            }
         }
         return false;
      }

      public override int GetHashCode()
      {
         // Defers to the base hash and does not mix in pathId or rules.
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// A single rule: a precedence, then the actions and the clauses, each list after its count as
   /// a prefix. Both counts are bytes and must agree with their arrays.
   /// </summary>
   public class OltRule : AutoPackable
   {
      #region Public Fields
      /// <summary>
      /// Packed first, ahead of the two count-prefixed lists.
      /// </summary>
      [MessageField(PackAttributes.IsList)]
      public byte precedence;
      /// <summary>
      /// Must equal actions.Length. Only the three-argument constructor sets it, so direct edits to
      /// actions must update it by hand.
      /// </summary>
      [MessageField(PackAttributes.IsList | PackAttributes.ListCountPrefix)]
      public byte actionCount;
      [MessageField(PackAttributes.IsList)]
      public OltRuleAction[] actions = new OltRuleAction[0];
      /// <summary>
      /// Must equal clauses.Length, under the same rule as actionCount.
      /// </summary>
      [MessageField(PackAttributes.IsList | PackAttributes.ListCountPrefix)]
      public byte clauseCount;
      [MessageField(PackAttributes.IsList)]
      public OltClause[] clauses = new OltClause[0];
      #endregion

      public OltRule()
      { }

      /// <summary>
      /// Both counts are cast to a byte, so 256 actions would record 0. Passing a null array throws
      /// at .Length.
      /// </summary>
      public OltRule(byte precedence, OltRuleAction[] actions, OltClause[] clauses)
      {
         this.precedence = precedence;
         this.actionCount = (byte)actions.Length;
         this.actions = actions;
         this.clauseCount = (byte)clauses.Length;
         this.clauses = clauses;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltRule)
         {
            OltRule rhs = obj as OltRule;
            // Compares the counts rather than the array lengths. The loops below then index rhs by
            // this object's array lengths, so they assume each count matches its array on both
            // sides.
            if(precedence == rhs.precedence
               && rhs.actionCount == actionCount
               && rhs.clauseCount == clauseCount)
            {
               // Action order matters: the same actions in a different order compare unequal.
               for(int i = 0; i < actions.Length; i++)
               {
                  if(!actions[i].Equals(rhs.actions[i]))
                     return false;
               }
               // Clause order matters in the same way as action order.
               for(int i = 0; i < clauses.Length; i++)
               {
                  if(!clauses[i].Equals(rhs.clauses[i]))
                     return false;
               }
               return true;
            }
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// One condition: a selected field, two mask bytes, a 64-bit match value and an operator, all
   /// compared by value in Equals.
   /// </summary>
   public class OltClause : AutoPackable
   {
      [MessageField(PackAttributes.IsList)]
      public OltRuleFieldSelect field;
      [MessageField(PackAttributes.IsList)]
      public byte leftMask;
      [MessageField(PackAttributes.IsList)]
      public byte rightMask;
      [MessageField(PackAttributes.IsList)]
      public ulong matchValue;
      [MessageField(PackAttributes.IsList)]
      public OltRuleOperator op;

      public OltClause()
      { }

      public OltClause(OltRuleFieldSelect field, byte leftMask, byte rightMask, ulong matchValue, OltRuleOperator op)
      {
         this.field = field;
         this.leftMask = leftMask;
         this.rightMask = rightMask;
         this.matchValue = matchValue;
         this.op = op;
      }

      public override bool Equals(object obj)
      {
         if(obj is OltClause)
         {
            OltClause rhs = obj as OltClause;
            return field == rhs.field && leftMask == rhs.leftMask
               && rhs.rightMask == rightMask && matchValue == rhs.matchValue && op == rhs.op;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// A 64-bit selector with a one-byte mask. Both fields are flagged ListEofRemainder, as the
   /// HostIfDomain fields are.
   /// </summary>
   public class DomainSelector : AutoPackable
   {
      [MessageField(PackAttributes.ListEofRemainder)]
      public ulong selector;
      [MessageField(PackAttributes.ListEofRemainder)]
      public byte mask;

      public DomainSelector()
      { }

      public DomainSelector(ulong selector, byte mask)
      {
         this.selector = selector;
         this.mask = mask;
      }

      public override bool Equals(object obj)
      {
         if(obj is DomainSelector)
         {
            DomainSelector rhs = obj as DomainSelector;
            // Compares both fields by value; the hash below does not use them.
            return selector == rhs.selector && mask == rhs.mask;
         }
         return false;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }

   /// <summary>
   /// Serves both to read and to write a domain. SetToGetMessage and SetToSetMessage each set a
   /// message type and its matching ID.
   /// </summary>
   public class HostIfDomain : AutoPackMessage, IGetMessage, ISetMessage
   {
      #region Public Fields
      [MessageField(PackAttributes.ListEofRemainder)]
      public DomainSelectorType selectorType;
      /// <summary>
      /// No code here derives selectorCount, downstreamRuleCount, upstreamRuleCount or linkCount
      /// from the arrays. Whoever fills selectors, downstreamRules, upstreamRules or links must set
      /// the matching count.
      /// </summary>
      [MessageField(PackAttributes.ListEofRemainder | PackAttributes.ListCountPrefix)]
      public byte selectorCount;
      [MessageField(PackAttributes.ListEofRemainder)]
      public DomainFlags flags;
      [MessageField(PackAttributes.ListEofRemainder | PackAttributes.ListCountPrefix)]
      public byte downstreamRuleCount;
      [MessageField(PackAttributes.ListEofRemainder | PackAttributes.ListCountPrefix)]
      public byte upstreamRuleCount;
      [MessageField(PackAttributes.ListEofRemainder | PackAttributes.ListCountPrefix)]
      public byte linkCount;
      /// <summary>
      /// A plain MessageField with no list flags, unlike the fields around it.
      /// </summary>
      [MessageField]
      public ushort usageCount;

      public void SetToGetMessage()
      {
         // Pairs the Get type with the GetDomain ID, so type and ID stay consistent.
         SetType(MessageTypes.Get, MessageIds.GetDomain);
      }

      public void SetToSetMessage()
      {
         // Pairs the Set type with the SetDomain ID.
         SetType(MessageTypes.Set, MessageIds.SetDomain);
      }

      /// <summary>
      /// Flagged IsList and ListIsFirmwareSize. Its declaration after the two methods has no
      /// bearing on field order.
      /// </summary>
      [MessageField(PackAttributes.IsList | PackAttributes.ListIsFirmwareSize)]
      public DomainId domainId = new DomainId();
      /// <summary>
      /// Read together with selectorCount, which is declared earlier in the class.
      /// </summary>
      [MessageField(PackAttributes.ListEofRemainder)]
      public DomainSelector[] selectors = new DomainSelector[0];
      /// <summary>
      /// Read together with downstreamRuleCount. Each OltRule inside carries its own action and
      /// clause counts.
      /// </summary>
      [MessageField(PackAttributes.ListEofRemainder)]
      public OltRule[] downstreamRules = new OltRule[0];
      /// <summary>
      /// Read together with upstreamRuleCount, under the same per-rule count rules.
      /// </summary>
      [MessageField(PackAttributes.ListEofRemainder)]
      public OltRule[] upstreamRules = new OltRule[0];
      /// <summary>
      /// Read together with linkCount.
      /// </summary>
      [MessageField(PackAttributes.ListEofRemainder)]
      public DomainMulticastLink[] links = new DomainMulticastLink[0];
      #endregion
   }
}
