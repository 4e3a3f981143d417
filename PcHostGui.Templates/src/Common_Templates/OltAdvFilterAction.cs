/*
 * Converts one advanced-filter rule action between the message-layer OltRuleAction class family
 * and an editable, XML-serializable form made of a command (Result) and a shared operand holder
 * (Param). FromMsgAction looks at the concrete runtime type of the message action and copies only
 * the fields that type carries into Param. ToMsgAction goes the other way: it switches on Result
 * and builds the matching action subtype from the Param members it needs. CopyToClipboard and
 * PasteFromClipboard move a whole action through the clipboard as XML text using XmlSerializer, so
 * an action can be copied between rules.
 */
using System;
using System.Windows.Forms;
using Utilities.ExtensibleObject;

using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// Holds one action of an advanced filter rule: Result chooses the command and Param carries
    /// the operands for every possible command, of which only those relevant to Result are read
    /// when converting back to a message.
    /// </summary>
    [Serializable]
    public class OltAdvFilterAction : ExtensibleObject
    {
        /// <summary>
        /// Command this action performs; ToMsgAction picks the message subtype from it, so a value
        /// with no case there makes ToMsgAction throw.
        /// </summary>
        public OltRuleCmd Result
        {
            get;
            set;
        }

        /// <summary>
        /// Operand holder shared by all commands; which members are meaningful depends on Result,
        /// and the others are carried along unused.
        /// </summary>
        public OltAdvFilterActionParam Param
        {
            get; set;
        }

        /// <summary>
        /// Starts as SetDiscardFlag with a fresh operand object, so Param is non-null for the
        /// assignments in FromMsgAction; the parameterless constructor is also what XmlSerializer
        /// needs to rebuild the object on paste.
        /// </summary>
        public OltAdvFilterAction()
        {
            Result = OltRuleCmd.SetDiscardFlag;
            Param = new OltAdvFilterActionParam();
        }

        /// <summary>
        /// Subtype checks run in order and the first match wins, so if one listed action class
        /// derives from another listed earlier, the earlier branch is the one applied.
        /// </summary>
        public static OltAdvFilterAction FromMsgAction(OltRuleAction action)
        {
            OltAdvFilterAction ret = new OltAdvFilterAction();

            // Result is copied before the type checks, so an action with no branch below (such as
            // a capture or no-operation action) keeps default Param values but still round-trips
            // through ToMsgAction by its command.
            ret.Result = action.Action;

            if (action is OltRuleActionIncrementStat)
            {
                ret.Param.StatisticNumber = ((OltRuleActionIncrementStat)action).StatisticNumber;
            }
            else if (action is OltRuleActionSetDiscardFlag)
            {
                ret.Param.PortBitmap = ((OltRuleActionSetDiscardFlag)action).PortBitmap;
            }
            else if (action is OltRuleActionClearDiscardFlag)
            {
                ret.Param.PortBitmap = ((OltRuleActionClearDiscardFlag)action).PortBitmap;
            }
            else if (action is OltRuleActionAddVlanTag)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionAddVlanTag)action).VlanLayerBitmap;
                // Only HasVid is checked: without a VID the exclude flag is set and VlanEtherType
                // and Vid keep their defaults, and ToMsgAction turns that flag back into HasVid
                // and HasVlanEtherType both false.
                if (((OltRuleActionAddVlanTag)action).HasVid)
                {
                    ret.Param.VlanEtherType = ((OltRuleActionAddVlanTag)action).VlanEtherType;
                    ret.Param.Vid = ((OltRuleActionAddVlanTag)action).Vid;
                    ret.Param.ExcludeVidAndEtherType = false;
                }
                else
                {
                    ret.Param.ExcludeVidAndEtherType = true;
                }
            }
            else if (action is OltRuleActionDeleteVlanTag)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionDeleteVlanTag)action).VlanLayerBitmap;
            }
            else if (action is OltRuleActionClearAddVlan)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionClearAddVlan)action).VlanLayerBitmap;
            }
            else if (action is OltRuleActionClearDeleteVlan)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionClearDeleteVlan)action).VlanLayerBitmap;
            }
            else if (action is OltRuleActionSetQueue)
            {
                // Queue labels are converted between message and template forms here by
                // OltQueueLabel.FromMsgLabel and back in ToMsgAction by ToMsgLabel.
                ret.Param.Queue = OltQueueLabel.FromMsgLabel(((OltRuleActionSetQueue)action).Queue);
            }
            else if (action is OltRuleActionSetQueuePending)
            {
                ret.Param.Queue = OltQueueLabel.FromMsgLabel(((OltRuleActionSetQueuePending)action).Queue);
            }
            else if (action is OltRuleActionClearQueuePending)
            {
                ret.Param.Queue = OltQueueLabel.FromMsgLabel(((OltRuleActionClearQueuePending)action).Queue);
            }
            else if (action is OltRuleActionSetUnicastLink)
            {
                ret.Param.DestinationID = ((OltRuleActionSetUnicastLink)action).DestinationID;
                ret.Param.LinkOffset = ((OltRuleActionSetUnicastLink)action).LinkOffset;
            }
            else if (action is OltRuleActionSetMulticastLink)
            {
                ret.Param.DomainID = ((OltRuleActionSetMulticastLink)action).DomainID;
                // The multicast offset is stored in the same LinkOffset member as the unicast
                // offset, and ToMsgAction passes LinkOffset to whichever link constructor Result
                // selects.
                ret.Param.LinkOffset = ((OltRuleActionSetMulticastLink)action).McastLinkOffset;
            }
            else if (action is OltRuleActionClearCos)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionClearCos)action).VlanLayerBitmap;
            }
            else if (action is OltRuleActionSetCos)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionSetCos)action).VlanLayerBitmap;
                ret.Param.CoS = ((OltRuleActionSetCos)action).Cos;
            }
            else if (action is OltRuleActionSetTos)
            {
                ret.Param.ToS = ((OltRuleActionSetTos)action).Tos;
            }
            else if (action is OltRuleActionCopyCos)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionCopyCos)action).VlanLayerBitmap;
                ret.Param.Vid = ((OltRuleActionCopyCos)action).Vid;
            }
            else if (action is OltRuleActionSetCosWithReplaceTag)
            {
                ret.Param.VlanLayerBitmap = ((OltRuleActionSetCosWithReplaceTag)action).VlanLayerBitmap;
                ret.Param.CoS = ((OltRuleActionSetCosWithReplaceTag)action).Cos;
            }
            else if (action is OltRuleActionAndOutputField)
            {
                // And, Or, Set and Add output-field actions all store their operand/value pair
                // through SetOperandAndValue, and ToMsgAction rebuilds it with GetOperandAndValue.
                ret.Param.SetOperandAndValue(((OltRuleActionAndOutputField)action).OperandAndValue);
            }
            else if (action is OltRuleActionOrOutputField)
            {
                ret.Param.SetOperandAndValue(((OltRuleActionOrOutputField)action).OperandAndValue);
            }
            else if (action is OltRuleActionCopyOutputField)
            {
                // Copy-output-field keeps operand and source as two separate template enums cast
                // directly from the message enums; ToMsgAction casts them back by value.
                ret.Param.Operand = (OltRuleFieldOperand)((OltRuleActionCopyOutputField)action).Operand;
                ret.Param.OltField = (OltFieldSelect)((OltRuleActionCopyOutputField)action).Source;
            }
            else if (action is OltRuleActionSetOutputField)
            {
                ret.Param.SetOperandAndValue(((OltRuleActionSetOutputField)action).OperandAndValue);
            }
            else if (action is OltRuleActionAddOutputField)
            {
                ret.Param.SetOperandAndValue(((OltRuleActionAddOutputField)action).OperandAndValue);
            }

            return ret;
        }

        public OltRuleAction ToMsgAction()
        {
            // Each case reads only the Param members its message needs; CaptureToHostPreMod,
            // NoOperation, ClearTos and the other capture commands take no operands at all.
            switch (Result)
            {
                case OltRuleCmd.IncrementStat:
                    return new OltRuleActionIncrementStat(Param.StatisticNumber);

                case OltRuleCmd.SetDiscardFlag:
                    return new OltRuleActionSetDiscardFlag(Param.PortBitmap);

                case OltRuleCmd.ClearDiscardFlag:
                    return new OltRuleActionClearDiscardFlag(Param.PortBitmap);

                case OltRuleCmd.AddVlanTag:
                    // One exclude flag drives both HasVid and HasVlanEtherType, so the VID and the
                    // EtherType are always included or left out together.
                    return new OltRuleActionAddVlanTag(Param.VlanLayerBitmap, Param.VlanEtherType, Param.Vid)
                               {
                                   HasVid = !Param.ExcludeVidAndEtherType, HasVlanEtherType = !Param.ExcludeVidAndEtherType
                               };

                case OltRuleCmd.DeleteVlanTag:
                    return new OltRuleActionDeleteVlanTag(Param.VlanLayerBitmap);

                case OltRuleCmd.CaptureToHostPreMod:
                    return new OltRuleActionCaptureToHostPreMod();

                case OltRuleCmd.ClearAddVlan:
                    return new OltRuleActionClearAddVlan(Param.VlanLayerBitmap);

                case OltRuleCmd.ClearDeleteVlan:
                    return new OltRuleActionClearDeleteVlan(Param.VlanLayerBitmap);

                case OltRuleCmd.SetQueue:
                    return new OltRuleActionSetQueue(Param.Queue.ToMsgLabel());

                case OltRuleCmd.SetUnicastLink:
                    return new OltRuleActionSetUnicastLink(Param.DestinationID, Param.LinkOffset);

                case OltRuleCmd.SetMulticastLink:
                    return new OltRuleActionSetMulticastLink(Param.DomainID, Param.LinkOffset);

                case OltRuleCmd.NoOperation:
                    return new OltRuleActionNoOperation();

                case OltRuleCmd.ClearCos:
                    return new OltRuleActionClearCos(Param.VlanLayerBitmap);

                case OltRuleCmd.SetCos:
                    return new OltRuleActionSetCos(Param.VlanLayerBitmap, Param.CoS);

                case OltRuleCmd.ClearTos:
                    return new OltRuleActionClearTos();

                case OltRuleCmd.SetTos:
                    return new OltRuleActionSetTos(Param.ToS);

                case OltRuleCmd.CopyCos:
                    return new OltRuleActionCopyCos(Param.VlanLayerBitmap, Param.Vid);

                case OltRuleCmd.SetCosWithReplaceTag:
                    return new OltRuleActionSetCosWithReplaceTag(Param.VlanLayerBitmap, Param.CoS);

                case OltRuleCmd.AndOutputField:
                    return new OltRuleActionAndOutputField(Param.GetOperandAndValue());

                case OltRuleCmd.OrOutputField:
                    return new OltRuleActionOrOutputField(Param.GetOperandAndValue());

                case OltRuleCmd.CopyOutputField:
                    // Casting through uint and then byte keeps only the low 8 bits of each
                    // template enum in the default unchecked context, so a value of 0x105 would
                    // arrive as 0x05; the third argument is always 0.
                    return new OltRuleActionCopyOutputField((Ixnedex.Host.Messages.Tip.Structures.OltRuleFieldOperand)(byte)(uint)Param.Operand,
                                                            (Ixnedex.Host.Messages.Tip.Structures.OltFieldSelect)(byte)(uint)Param.OltField, 0);

                case OltRuleCmd.SetOutputField:
                    return new OltRuleActionSetOutputField(Param.GetOperandAndValue());

                case OltRuleCmd.CaptureToHostPostMod:
                    return new OltRuleActionCaptureToHostPostMod();

                case OltRuleCmd.SetQueuePending:
                    return new OltRuleActionSetQueuePending(Param.Queue.ToMsgLabel());

                case OltRuleCmd.ClearQueuePending:
                    return new OltRuleActionClearQueuePending(Param.Queue.ToMsgLabel());

                case OltRuleCmd.AddOutputField:
                    return new OltRuleActionAddOutputField(Param.GetOperandAndValue());

                case OltRuleCmd.CaptureToHostPreModDomain:
                    return new OltRuleActionCaptureToHostPreModDomain();

                case OltRuleCmd.CaptureToHostPostModDomain:
                    return new OltRuleActionCaptureToHostPostModDomain();
            }

            // Reached only when Result matches no case, for example an enum value cast from a
            // number outside the defined commands.
            throw new InvalidOperationException();
        }

        public void CopyToClipboard()
        {
            // Writes the public read/write members, Param included, as XML text; exceptions from
            // Serialize or Clipboard.SetText reach the caller, and the clipboard calls need an STA
            // thread.
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(OltAdvFilterAction));
            System.IO.StringWriter sw = new System.IO.StringWriter();
            xs.Serialize(sw, this);
            Clipboard.SetText(sw.ToString());
        }

        public static OltAdvFilterAction PasteFromClipboard()
        {
            // Every exception (malformed XML, a different root element, clipboard access errors)
            // is swallowed, so callers see only null for failure, the same as for an empty or
            // non-text clipboard.
            try
            {
                if (Clipboard.ContainsText())
                {
                    System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(OltAdvFilterAction));
                    System.IO.StringReader sr = new System.IO.StringReader(Clipboard.GetText());
                    // DTD processing is prohibited and no resolver is set, so parsing clipboard
                    // text cannot load external entities or documents.
                    System.Xml.XmlReader xr = System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null });
                    return xs.Deserialize(xr) as OltAdvFilterAction;
                }
            }
            catch { }

            return null;
        }
    }
}
