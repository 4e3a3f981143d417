/*
 * Writes an object's fields to a BinaryWriter in declaration order, in one of two ways.
 * WritePublicFields writes every public field with no filtering. AutoPack filters fields by
 * message type and ignore list and writes count prefixes. The FieldWriter it creates holds a
 * reference back to this writer, so plain class values return here through AutoPack and nested
 * objects are written recursively. A field's flags come from its MessageFieldAttribute, or
 * AlwaysPackAndUnpack when it has none.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;


namespace AutoPacker
{
    public class FieldSetWriter
    {
        FieldWriter fieldWriter;

        public FieldSetWriter(SendingUtil su)
        {
            fieldWriter = new FieldWriter(this, su);
        }

        public void WriteField(StringBuilder info, object fieldValue, BinaryWriter b, MessageTypes type, MessageTypes mask)
        {
            fieldWriter.WriteField(info, fieldValue, b, type, mask);
        }

        /// <summary>
        /// Packs the public fields of classes that don't contain any attribute
        /// declarations, in the order they are declared.
        ///
        ///Works with fieldwriter to write public fields.  Used in packed class
        /// </summary>
        public void WritePublicFields(StringBuilder info, object m, BinaryWriter b, MessageTypes packOn, MessageTypes mask)
        {
            Type t = m.GetType();
            foreach (FieldInfo fi in Utilities.FieldGetter.GetFieldsInDeclareOrder(t))
            {
                fieldWriter.WriteField(info, fi.GetValue(m), b, packOn, mask);
            }


        }

        /// <summary>
        /// Writes the first numToWrite public fields in declaration order; a negative count writes
        /// them all.
        /// </summary>
        public void WritePublicFields(StringBuilder info, object m, BinaryWriter b, int numToWrite, MessageTypes packOn, MessageTypes mask)
        {
            // i++ is compared before incrementing. So numToWrite 2 writes the first two fields and
            // returns on the third, 0 writes nothing, and a negative count never matches.
            int i = 0;
            foreach (FieldInfo fi in Utilities.FieldGetter.GetFieldsInDeclareOrder(m.GetType()))
            {
                if (i++ == numToWrite)
                {
                    return;
                }
                fieldWriter.WriteField(info, fi.GetValue(m), b, packOn, mask);
            }
        }

        /// <summary>
        /// Packs the fields of an object in declaration order, honouring the message field attributes.
        /// </summary>
        public void AutoPack(StringBuilder info, object m, BinaryWriter b, MessageTypes msgType, MessageTypes mask)
        {
            FieldInfo[] fields = Utilities.FieldGetter.GetFieldsInDeclareOrder(m.GetType());
            PackFieldSet(info, fields, m, b, msgType, mask);
        }

        void PackFieldSet(StringBuilder info, FieldInfo[] fields, object m, BinaryWriter b, MessageTypes packOn, MessageTypes mask)
        {
            // Masking first means only the bits the caller allows can match a field's flags.
            packOn = packOn & mask;
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo field = fields[i];
                PackAttributes msgDef = GetFieldPackAttr(info, field);
                // The ignore check runs before the flag test. A field that passes both gets its
                // count prefix written immediately before its contents, the order FieldReader
                // reads them in.
                if (!ShouldIgnoreField(info, m, field) && ShouldPack(info, packOn, msgDef))
                {
                    PackCountAttributes(info, m, b, field, msgDef);
                    fieldWriter.WriteField(info, field.GetValue(m), b, packOn, mask);
                }
            }
        }

        bool ShouldIgnoreField(StringBuilder info, object m, FieldInfo fi)
        {
            // Only IAutoPackable objects can ignore fields; anything else writes every field that
            // passes the flag test.
            if (m is IAutoPackable && ((IAutoPackable)m).IsIgnoredField(fi))
            {
                Debug(info, "Ignoring " + fi + "\n");
                return true;
            }

            return false;
        }

        PackAttributes GetFieldPackAttr(StringBuilder info, FieldInfo fi)
        {
            Object[] attrs = fi.GetCustomAttributes(typeof(MessageFieldAttribute), true);
            if (attrs.Length == 0)
            {
                Debug(info, "No pack attributes on: " + fi + "\n");
                return PackAttributes.AlwaysPackAndUnpack;
            }
            // Only the first MessageFieldAttribute is used, and its flags come from FlagsOf for
            // this field.
            return MessageFieldAttribute.FlagsOf((MessageFieldAttribute)attrs[0], fi);
        }

        bool ShouldPack(StringBuilder info, MessageTypes packOn, PackAttributes msgDef)
        {
            // Any one shared bit is enough; the flags need not match exactly.
            return ((int)msgDef & (int)packOn) != 0;
        }

        /// <summary>
        /// Writes the length of only the first count flag set, in U8, U16, U32 order. Lengths are
        /// cast down without checking, so a 300-element array under U8 writes 44.
        /// </summary>
        void PackCountAttributes(StringBuilder info, object m, BinaryWriter b, FieldInfo fi, PackAttributes msgDef)
        {
            if ((msgDef & PackAttributes.CountFieldU8) != 0)
            {
                Debug(info, "Packed U8 count field\n");
                Array o = (Array)fi.GetValue(m);
                b.Write((byte)o.Length);
            }
            else if ((msgDef & PackAttributes.CountFieldU16) != 0)
            {
                Debug(info, "Packed U16 count field\n");
                Array o = (Array)fi.GetValue(m);
                b.Write((UInt16)o.Length);
            }
            else if ((msgDef & PackAttributes.CountFieldU32) != 0)
            {
                Debug(info, "Packed U32 count field\n");
                Array o = (Array)fi.GetValue(m);
                b.Write((UInt32)o.Length);

            }
        }

        /// <summary>
        /// A null StringBuilder turns logging off.
        /// </summary>
        static void Debug(StringBuilder info, string debug)
        {
            if (info != null)
            {
                info.Append(debug);
            }
        }
    }
}
