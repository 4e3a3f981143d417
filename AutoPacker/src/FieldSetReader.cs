/*
 * Reads objects from a binary stream by reflection, one field at a time in declaration order, and
 * hands each field's read to a FieldReader built around the same SendingUtil and this reader. Each
 * field's attributes are parsed once per type and field name and cached. An array's length can
 * come from fields read before it, so the fields must be unpacked in order. A field carrying a
 * classifier can swap the object being filled for another one, and a TLV length field limits the
 * following fields to that many bytes.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using Utilities;

namespace AutoPacker
{

	public class FieldSetReader
	{
		private SendingUtil su;
		private FieldReader fieldReader;
		public bool CompareIDFields
		{
			get { return fieldReader.CompareIDFields; }
			set { fieldReader.CompareIDFields = value; }
		}
		/// <summary>
		/// Two-level cache, type to (field name to FieldAttrs); both levels are synchronized
		/// tables.
		/// </summary>
		private Hashtable classToFieldToAttrs = Hashtable.Synchronized(new Hashtable());
		public FieldSetReader(SendingUtil su)
		{
			this.su=su;
			fieldReader = new FieldReader(su, this);
		}
		internal void AutoUnpack(StringBuilder info, object m, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			AutoUnpackByClassification(info, m, m.GetType(), b, msgType, mask);
		}
		public Object AutoUnpackByClassification(StringBuilder info, Type autoPackBase, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			return AutoUnpackByClassification(info, null, autoPackBase, b, msgType, mask);
		}
		private object ConstructIfRequired(StringBuilder info, object o, Type autoPackBase)
		{
			if (o==null)
			{
				Debug(info, "Default construct "+autoPackBase.Name+"\n");
				return ObjectHelper.ConstructUsingDefaultConstructor(autoPackBase);
			}
			return o;
		}
		private void InitFieldAttrsType(Type c)
		{
			if (!classToFieldToAttrs.ContainsKey(c))
			{
				classToFieldToAttrs[c] = Hashtable.Synchronized(new Hashtable());
			}
		}
		private void SetAttrs(Type c, String field, FieldAttrs s)
		{
			InitFieldAttrsType(c);
			((Hashtable)classToFieldToAttrs[c])[field] = s;
		}
		private FieldAttrs GetAttrs(Type c, String field)
		{
			InitFieldAttrsType(c);
			return (FieldAttrs)((Hashtable)classToFieldToAttrs[c])[field];
		}
		private FieldAttrs BuildFieldAttrs(Type c, FieldInfo field)
		{
			// Parses a field's custom attributes only on a cache miss, so each type and field name
			// is parsed once.
			FieldAttrs s = GetAttrs(c, field.Name);
			if (s==null)
			{
				s = new FieldAttrs();
				s.CheckContinueIfDataLeft(field);
				s.CheckCountField(field);
				s.CheckPackAttributes(field);
				s.CheckTlvLength(field);
				SetAttrs(c, field.Name, s);
			}
			return s;
		}
		/// <summary>
		/// Here count is the array field's index in fields. The first matching rule wins: a
		/// continuous stream gives -1, then a fixed size, then a named size field, then a
		/// CountField just before the array, then a named earlier count field, and last the length
		/// of the array already in the field.
		/// </summary>
		private int FindArrayLength(int count, object m, FieldInfo[] fields, FieldAttrs attrs)
		{
			if ((attrs.pa & PackAttributes.ContinuousStream)!=0)
				return -1; //Continue until all bytes read
			if (attrs.sizeValue > 0)
				return attrs.sizeValue;
			if (!string.IsNullOrEmpty(attrs.sizeFieldName))
			{
				// The value is read from the object being filled, so the size field must come
				// earlier in declaration order to hold its unpacked value; if it holds an array,
				// that array's length is used.
				object size = m.GetType().GetField(attrs.sizeFieldName).GetValue(m);
				return size is Array ? ((Array)size).Length : Convert.ToInt32(size);
			}
			if (count >0)
			{
				FieldAttrs countField = BuildFieldAttrs(m.GetType(), fields[count-1]);
				if ((countField.pa & PackAttributes.CountField)!=0)
				{
					return Convert.ToInt32(fields[count-1].GetValue(m));
				}
			}
			if (attrs.countFieldPrior)
			{
				for (int i=count-1; i>=0; i--)
				{
					if (fields[i].Name == attrs.countFieldPriorName)
					{
						int il = Convert.ToInt32(fields[i].GetValue(m));
						// Masks out flag bits kept in the count: a value of 0x8003 with ignore
						// bits 0x8000 gives a length of 3.
						return (int)(il & (~attrs.countFieldIgnoreBits));
					}
				}
				throw new ApplicationException("Count not find count field "+attrs.countFieldPriorName+" in "+m.GetType());
			}
			Array f = (Array)fields[count].GetValue(m);
			return f.Length;
		}
		public Object AutoUnpackByClassification(StringBuilder info, object constructed, Type autoPackBase, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			object o =  ConstructIfRequired(info, constructed, autoPackBase);
			// A list, because a classifier switch replaces its contents; i keeps counting, so
			// reading goes on from the next index in the new type's field order.
			List<FieldInfo> fi = new List<FieldInfo>(FieldGetter.GetFieldsInDeclareOrder(o.GetType()));

			BinaryReader prev = null;
			bool halted = false;
			Debug(info, "Entered: AutoUnpackByClassification");
			try
			{
				for (int i=0; i<fi.Count; i++)
				{
					FieldInfo f = fi[i];
					Debug(info, "Unpack "+f.Name);
					FieldAttrs attrs = BuildFieldAttrs(o.GetType(), f);
					if (f.FieldType.IsArray)
					{
						int count = FindArrayLength(i, o, fi.ToArray(), attrs);
						fieldReader.UnpackArray(info, f, attrs, count, o, b, msgType, mask);
					}
					else
					{
						fieldReader.UnpackField(info, f, attrs, o, b, msgType, mask);
					}
					Debug(info, " got "+f.GetValue(o)+"\n");
					// A non-null result replaces the object being filled, and the values read so
					// far are copied into it first.
					object next = InheritIfNeeded(info, f, o);
					if (next!=null)
					{
						fi.Clear();
						fi.AddRange(FieldGetter.GetFieldsInDeclareOrder(next.GetType()));
						o = next;
					}
					#region tlv handling
					// The reader is swapped for one over just the next l bytes, so the following
					// fields cannot read past the TLV value; the caller's reader still moves past
					// those bytes.
					if (attrs.tlvLength)
					{
						prev = b;
						int l = Convert.ToInt32(f.GetValue(o));
						// A length equal to the special value counts as 0 before the modifier is
						// added: with modifier 2, a read value of 5 takes 7 bytes.
						if (l == attrs.tlvLengthSpecial)
							l = 0;
						l+=attrs.tlvLengthModify; //This is care of NDM field inconsistency
						if (l < 0)
							throw new ApplicationException("TLV length "+l+" is negative in "+o.GetType());
						if (b.BaseStream.CanSeek)
						{
							long remaining = b.BaseStream.Length - b.BaseStream.Position;
							// On a seekable stream the length is capped at the bytes left, so
							// short data gives a shorter slice.
							if (l > remaining)
								l = (int)Math.Max(0, remaining);
						}

						byte[] tmp = b.ReadBytes(l);
						// The reader's runtime type must have a public constructor taking a
						// Stream.
						b = (BinaryReader)(b.GetType().GetConstructor(new Type[]{typeof(Stream)})).Invoke(new object[]{new MemoryStream(tmp)});
					}
					#endregion tlv handling
				// Stops reading the remaining fields when the object's named check method returns
				// true.
				if (HaltRequired(f, o))
				{
					halted = true;
					break;
				}
				}
				// After a TLV, unless halted, the last slice must be read to its end or the unpack
				// fails.
				if (prev!=null && !halted)
				{
					if (b.BaseStream.Position != b.BaseStream.Length)
						throw new ApplicationException("TLV consumed "+b.BaseStream.Position+" bytes when it should have consumed "+b.BaseStream.Length);
				}
			}
			catch (Exception e)
			{
				Debug(info, "EX: "+e.Message);
				// Rethrows after logging, keeping the original stack trace.
				throw;
			}
			return o;
		}

		public bool HaltRequired(FieldInfo curFi, object toUnpack)
		{
			return CheckForErrorAtField(curFi, toUnpack);
		}

		public bool CheckForErrorAtField(FieldInfo curFi, object toUnpack)
		{
			// Inherited attributes count; the attribute names a public parameterless method on the
			// object that must return bool.
			object [] attrs = curFi.GetCustomAttributes(typeof(ClassifyStopIfErrorAttribute), true);
			if (attrs.Length>0)
			{
				ClassifyStopIfErrorAttribute a = (ClassifyStopIfErrorAttribute)attrs[0];
				MethodInfo mi =  toUnpack.GetType().GetMethod(a.func);
				if (mi == null)
				{
					throw new CouldNotUnpackException("Expected to find "+a.func+" in "+toUnpack.GetType().Name);
				}
				if (mi.ReturnType != typeof(bool))
				{
					throw new CouldNotUnpackException("Expected bool return for "+a.func+" in "+toUnpack.GetType().Name);
				}
				return (bool)mi.Invoke(toUnpack, new object[]{});
			}
			return false;
		}
        //More generic for when we don't know the field
        public Object ReadFieldByClass(StringBuilder exceptionInfo, Type fieldType, object oldValue, BinaryReader b, MessageTypes msgType, MessageTypes mask)
        {
            return fieldReader.ReadFieldByClass(exceptionInfo, fieldType, oldValue, b, msgType, mask);
        }
		private bool CanUnpackField(BinaryReader b, MessageTypes msgType, 
			PackAttributes msgDef, FieldAttrs attrs)
		{
			// False when the field needs a minimum of bytes left and fewer remain, or when the
			// message type shares no bit with the field's definition.
			if (attrs.dataLeft && (b.BaseStream.Length - b.BaseStream.Position) < attrs.dataLeftCount)
				return false;

			//Is the field valid for the msg we are sending?
			if (((int)msgType & (int)msgDef) == 0)
				return false;

			return true;
		}

		private PackAttributes GetMsgDef(MessageTypes msgType, FieldAttrs attrs)
		{
			// With DefaultAction every pack and unpack bit applies; any other message type uses
			// the field's own attributes.
			PackAttributes ret = PackAttributes.AlwaysPackAndUnpack;
			if (msgType!=MessageTypes.DefaultAction)
				ret = attrs.pa;
			return ret;
		}

		public object InheritIfNeeded(StringBuilder info, FieldInfo curFi, object toUnpack)
		{
			// Only one ClassifiedBy attribute declared on the field itself selects a switch; the
			// field's value picks the target object.
			object [] attrs = curFi.GetCustomAttributes(typeof(ClassifiedByAttribute), false);
			if (attrs.Length == 1)
			{
				ClassifiedByAttribute ca = attrs[0] as ClassifiedByAttribute;
				object dst = ObjectClassifierAttribute.GetObjectForClassifier(ca, curFi.GetValue(toUnpack));
				Debug(info, "Switch from "+toUnpack.GetType().Name+" to "+dst.GetType().Name+"\n");
				ObjectHelper.CopyClassAncestorToDescendent(info, toUnpack, dst);
				return dst;
			}
			return null;
		}

		public void ReadPublicFields(StringBuilder info, object m, BinaryReader b, int numToRead)
		{
			// Uses DefaultAction with the OnlyUnpack mask.
			ReadPublicFields(info, m, b, numToRead, MessageTypes.DefaultAction, MessageTypes.OnlyUnpack);
		}
		public void ReadPublicFields(StringBuilder info, object m, BinaryReader b, int numToRead, MessageTypes msgType, MessageTypes mask)
		{
			Type ft = m.GetType();
			int i=0;
			foreach (FieldInfo fi in FieldGetter.GetFieldsInDeclareOrder(ft))
			{
				// Compares before incrementing: numToRead 2 reads fields 0 and 1, numToRead 0
				// reads none, and a negative count reads every field.
				if (i++==numToRead)
					return;
				fieldReader.ReadField(info, m, b, fi, msgType, mask);
			}
		}

		private static void Debug(StringBuilder info, string debug)
		{
			// A null builder turns tracing off.
			if (info!=null)
				info.Append(debug);
		}
	}
}
