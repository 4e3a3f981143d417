/*
 * Builds the request for ONU information and reads its answer. The inherited tlvs array holds one
 * record per vendor, keyed by vendorOui. SupportsExtension and the tekExt property scan that array
 * in order, and the tekExt setter replaces the first Tek record or appends a new one.
 * SetToGetMessage stamps the Info type and GetOnuInfo id, and Clone copies every public instance
 * field by reflection.
 */
using System;
using Utilities;
using AutoPacker;
using System.Reflection;
using OltMessages;

namespace OltMessages
{
    /// <summary>
    /// The <i> GetOnuInformationMessage </i> is a message that allows for the return the link information. It is basically the
    /// same as a get olt information. 
    /// </summary>
    public class GetOnuInformationMessage : GetLinkInformationBase, IGetMessage, ICloneable
    {
        #region constructor stuff
        public GetOnuInformationMessage()
        {
        }
        public GetOnuInformationMessage(MacAddress linkMac)
            : base(linkMac)
        {
            this.linkMac = linkMac;
        }
        #endregion
        #region extensions
        public bool SupportsExtension(Oui extOui)
        {
            // Returns on the first record whose OUI matches, so an empty tlvs array gives false.
            foreach (InfoTlv tlv in tlvs)
            {
                if (tlv.vendorOui == extOui)
                {
                    return true;
                }
            }
            return false;
        }
        public TekInfoTlv tekExt
        {
            get
            {
                foreach (InfoTlv tlv in tlvs)
                {
                    if (tlv.vendorOui == Oui.Tek)
                    {
                        return (TekInfoTlv) tlv;
                    }
                }
                return null;
            }
            set
            {
                // The OUI is stamped first so that the getter finds this record again. Only the
                // first Tek entry is replaced, so any later duplicates stay in the array.
                value.vendorOui = Oui.Tek;
                for (int i = 0; i < tlvs.Length; i++)
                {
                    if (tlvs[i].vendorOui == Oui.Tek)
                    {
                        tlvs[i] = value;
                        return;
                    }
                }
                // With no Tek entry, the array grows by one. For example, 3 records become 4, with
                // the new one last.
                InfoTlv[] temp = new InfoTlv[tlvs.Length+1];
                for (int i = 0; i < tlvs.Length; i++)
                {
                    temp[i] = tlvs[i];
                }
                temp[temp.Length-1] =  value;
                tlvs = temp;
            }
        }
        #endregion

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Info, MessageIds.GetOnuInfo);
        }

        public object Clone()
        {
            GetOnuInformationMessage ret = new GetOnuInformationMessage();
            foreach (FieldInfo field in FieldGetter.GetFieldsInDeclareOrder(GetType(), BindingFlags.Instance | BindingFlags.Public))
            {
                
                // Values are assigned as they are, so reference fields such as the tlvs array are
                // shared with the copy rather than duplicated.
                field.SetValue(ret,field.GetValue(this));
            }
            return ret;
        }
    
   }
}
