/*
 * Defines the OAM extension set TLV used in negotiation as a class family. OamExtensionSetTlv
 * holds only the type field, which is marked as classified by OamExtSupTlvClassifierAttribute.
 * Each vendor subclass carries that attribute with one OamExtensionSetType value, and
 * OamExtensionSetTlvUnknown carries it with no value, so the type value read off the wire can
 * select the matching class. The five vendor subclasses share the OamExtensionSetTlvStd layout and
 * differ only in the type and OUI their constructors preset.
 */
using System;
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region OamExtensionSetTlv
    public class OamExtensionSetTlv : AutoPackable, IUsesClassifier
    {
        /// <summary>
        /// Defaults to Ixnedex, the same value OamExtensionSetTlvTek presets.
        /// </summary>
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        [ClassifiedBy(typeof(OamExtSupTlvClassifierAttribute))]
        public OamExtensionSetType type = OamExtensionSetType.Ixnedex;
    }

    /// <summary>
    /// Ties a class to one type value; the parameterless form marks a class with no value.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class)]
    public class OamExtSupTlvClassifierAttribute : ObjectClassifierAttribute
    {
        public OamExtSupTlvClassifierAttribute(object classifier)
            : base(classifier) { }
        public OamExtSupTlvClassifierAttribute() { }
    }


    /// <summary>
    /// Carries no classifier attribute of its own; each vendor subclass below adds one.
    /// </summary>
    public class OamExtensionSetTlvStd : OamExtensionSetTlv
    {
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public byte length;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePostfix)]
        public byte version;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public OamExtensionSetState state;
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public Oui oui = Oui.Default;
    }

    [OamExtSupTlvClassifier]
    public class OamExtensionSetTlvUnknown : OamExtensionSetTlv
    {
        /// <summary>
        /// Flagged Read_2_Bytes_Equal_Count_Of_Objects, tying it to the number of bytes in data;
        /// the empty default array pairs with a zero length.
        /// </summary>
        [MessageField(PackAttributes.HideFromCliPrintout | PackAttributes.Pack_4_Bytes | PackAttributes.Read_2_Bytes_Equal_Count_Of_Objects)]
        public byte length;
        [MessageField(PackAttributes.Pack_MultipleOf8)]
        public byte[] data = new byte[0];
    }

    [OamExtSupTlvClassifier(OamExtensionSetType.Ixnedex)]
    public class OamExtensionSetTlvTek : OamExtensionSetTlvStd
    {
        /// <summary>
        /// Each vendor constructor presets type, length 5 and the vendor OUI, so a bare instance
        /// needs only version and state.
        /// </summary>
        public OamExtensionSetTlvTek() 
        {
            type = OamExtensionSetType.Ixnedex;
            length = 5;
            oui = Oui.Tek;
        }
        /// <summary>
        /// Chains to this() first, so type, length and OUI are already preset when version and
        /// state are stored; the other vendor classes follow the same pattern.
        /// </summary>
        public OamExtensionSetTlvTek(byte version, OamExtensionSetState state)
            : this()
        {
            this.version = version;
            this.state = state;
        }
    }

    [OamExtSupTlvClassifier(OamExtensionSetType.Telbezo)]
    public class OamExtensionSetTlvTelbezo : OamExtensionSetTlvStd
    {
        public OamExtensionSetTlvTelbezo() 
        {
            type = OamExtensionSetType.Telbezo;
            length = 5;
            oui = Oui.Telbezo;
        }
        public OamExtensionSetTlvTelbezo(byte version, OamExtensionSetState state)
            : this()
        {
            this.version = version;
            this.state = state;
        }
    }

    [OamExtSupTlvClassifier(OamExtensionSetType.Velbenex)]
    public class OamExtensionSetTlvVelbenex : OamExtensionSetTlvStd
    {
        public OamExtensionSetTlvVelbenex()
        {
            type = OamExtensionSetType.Velbenex;
            length = 5;
            oui = Oui.Velbenex;
        }
        public OamExtensionSetTlvVelbenex(byte version, OamExtensionSetState state)
            : this()
        {
            this.version = version;
            this.state = state;
        }
    }

    [OamExtSupTlvClassifier(OamExtensionSetType.Kt)]
    public class OamExtensionSetTlvKt : OamExtensionSetTlvStd
    {
        public OamExtensionSetTlvKt()
        {
            type = OamExtensionSetType.Kt;
            length = 5;
            oui = Oui.Kt;
        }
        public OamExtensionSetTlvKt(byte version, OamExtensionSetState state)
            : this()
        {
            this.version = version;
            this.state = state;
        }
    }

    [OamExtSupTlvClassifier(OamExtensionSetType.Lorretor)]
    public class OamExtensionSetTlvLorretor : OamExtensionSetTlvStd
    {
        public OamExtensionSetTlvLorretor()
        {
            type = OamExtensionSetType.Lorretor;
            length = 5;
            oui = Oui.Lorretor;
        }
        public OamExtensionSetTlvLorretor(byte version, OamExtensionSetState state)
            : this()
        {
            this.version = version;
            this.state = state;
        }
    }
    #endregion

}
