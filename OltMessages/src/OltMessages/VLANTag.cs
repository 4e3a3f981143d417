/*
 * Pairs two VLANStruct tags, an id tag and a translated tag, each built from a whole 16-bit tag
 * value; the single-id constructor sets the translated tag to 0.
 */
using System;
using OltMessages;
using AutoPacker;

namespace OltMessages
{
    public class VLANTag : PackedClass
    {
        public VLANStruct idTag;
        public VLANStruct transTag;

        public VLANTag(UInt16 id, UInt16 translatedId)
        {
            this.idTag = new VLANStruct(id);
            this.transTag = new VLANStruct(translatedId);
        }
        public VLANTag(UInt16 id)
        {
            this.idTag = new VLANStruct(id);
            this.transTag = new VLANStruct(0);
        }

        public VLANTag()
        {
            
        }

    }
}
