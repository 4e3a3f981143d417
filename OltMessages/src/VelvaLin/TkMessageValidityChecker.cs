/*
 * Uses reflection on message classes and reports rule breaks as Result records graded Low, Medium
 * or High. Check first rejects null and types not derived from TkMessage or TkAutonomousMessage.
 * It then runs CheckMessageClass for classifier, comment and autonomous-ID rules, and
 * CheckMessageFields for field attributes, comments and constructibility. CheckMessageFields
 * descends into field types through CheckNonMessageClass, which calls CheckMessageFields again for
 * class types. The instance keeps a map from message ID plus ID-field type to the first class seen
 * with that pair, so duplicates are found across every class checked on one instance, and the
 * class reported depends on the order of the calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AutoPacker;
using MeldeRo;
using System.Linq;

namespace VelvaLin
{
	public class TkMessageValidityChecker
	{
		/// <summary>
		/// Declaration order gives Low &lt; Medium &lt; High, which the filtering Check overload
		/// relies on when it compares with &gt;=.
		/// </summary>
		public enum Severities { Low, Medium, High }

		/// <summary>
		/// A validity problem with a class
		/// </summary>
		public class Result
		{
			private Severities _severity;
			private string _problem;
			private Type _offendingClass;

			public Severities Severity { get { return _severity; } }
			public string Problem { get { return _problem; } }
			public Type OffendingClass { get { return _offendingClass; } }

			public Result(Severities severity, string problem, Type offendingClass)
			{
				_severity = severity;
				_problem = problem;
				_offendingClass = offendingClass;
			}
		}

		/// <summary>
		/// Filled only by CheckMessageClass and never cleared. Checking the same class twice on one
		/// instance therefore reports the class as conflicting with itself.
		/// </summary>
		private Dictionary<MsgIdAndIdType, Type> _msgIdAndIdTypeToClass;

		public TkMessageValidityChecker()
		{
			_msgIdAndIdTypeToClass = new Dictionary<MsgIdAndIdType, Type>();
		}

		/// <summary>
		/// Get all problems with a class
		/// </summary>
		/// <param name="tkMessageType">The class to be checked</param>
		/// <returns></returns>
		public Result[] Check(Type tkMessageType)
		{
			// The returned Result has a null OffendingClass.
			if (tkMessageType == null)
				return new Result[] { new Result(Severities.High, "cannot be null", tkMessageType) };

			// IsSubclassOf is false for the type itself, so passing typeof(TkMessage) or
			// typeof(TkAutonomousMessage) also gets this High result.
			if (!(tkMessageType.IsSubclassOf(typeof(TkMessage)) || tkMessageType.IsSubclassOf(typeof(TkAutonomousMessage))))
                return new Result[] { new Result(Severities.High, "must be a subclass of TkMessage or TkAutonomousMessage", tkMessageType) };

			var lst = new List<Result>();
			// Class-level results come before field-level results in the returned array.
			CheckMessageClass(tkMessageType, lst);
			CheckMessageFields(tkMessageType, lst);

			return lst.ToArray();
		}

		/// <summary>
		/// Get all problems with a class that have at least a given severity
		/// </summary>
		/// <param name="tkMessageType">The class to be checked</param>
		/// <returns></returns>
		public Result[] Check(Type tkMessageType, Severities minSeverity)
		{
			var lst = new List<Result>();
			// Runs the full check, so the classification map is updated even for results filtered
			// out. For example, minSeverity Medium keeps Medium and High results and drops Low.
			foreach (Result r in Check(tkMessageType))
				if (r.Severity >= minSeverity)
					lst.Add(r);
			return lst.ToArray();
		}

		/// <summary>
		/// Get the list of all TkMessage types defined in the VelvaLin library
		/// </summary>
		/// <returns></returns>
		public static Type[] GetAllTkMessageTypes()
		{
			// Only public types exported from the assembly that defines TkMessage are scanned, and
			// only TkMessage subclasses are returned.
			Assembly libAssy = Assembly.GetAssembly(typeof(TkMessage));
			List<Type> lst = new List<Type>();
			foreach (Type t in libAssy.GetExportedTypes())
				if (t.IsSubclassOf(typeof(TkMessage)))
					lst.Add(t);
			return lst.ToArray();
		}

		private void CheckMessageClass(Type tkMessageType, List<Result> lst)
		{
			Type idType = FindIdType(tkMessageType);
			string idTypeName = (idType == null) ? "<none>" : idType.Name;


			//Check classifier attributes
			object[] attrs = tkMessageType.GetCustomAttributes(typeof(TkMessageClassifierAttribute), false);
			// With no classifiers, the autonomous-ID loops further down have nothing to iterate.
			if (attrs.Length == 0)
				lst.Add(new Result(Severities.High, "not classified by any message ID", tkMessageType));
			else
			{
				// These lists catch repeats within one class. TkOnuLoopDetect uses 442 with
				// MassMgmtRequest and 443 with MassMgmtResponse, so no ID or type repeats.
				var msgIdsUsed = new List<ushort>();
				var assocTypesUsed = new List<MessageTypes>();
				foreach (TkMessageClassifierAttribute tmdAttr in attrs)
				{
					if (msgIdsUsed.Contains(tmdAttr.MessageID))
						lst.Add(new Result(Severities.Medium, "classified by message ID " + tmdAttr.MessageID + " more than once", tkMessageType));
					else
						msgIdsUsed.Add(tmdAttr.MessageID);

					if (assocTypesUsed.Contains(tmdAttr.AssocType))
                        lst.Add(new Result(Severities.Medium, "classified as a " + tmdAttr.AssocType + " more than once", tkMessageType));
					else
						assocTypesUsed.Add(tmdAttr.AssocType);

					// Two classes may share a message ID if their ID field types differ. For
					// example, 441 with a TkTaggedLabelBase ID and 441 with a TkMacAddr ID do not
					// conflict.
					MsgIdAndIdType key = new MsgIdAndIdType(tmdAttr.MessageID, idType);
					if (_msgIdAndIdTypeToClass.ContainsKey(key))
					{
						Type sameKey = _msgIdAndIdTypeToClass[key];
                        lst.Add(new Result(Severities.Medium, "classified by message ID " + tmdAttr.MessageID + " and ID field type " + idTypeName + ", but message " + sameKey.Name + " was already classified by that combination", tkMessageType));
					}
					else
						_msgIdAndIdTypeToClass[key] = tkMessageType;
				}
			}

			//Check comment attribute
			object[] commentAttrs = tkMessageType.GetCustomAttributes(typeof(CommentAttribute), false);
			if (commentAttrs.Length == 0)
				lst.Add(new Result(Severities.Low, "has no comment field", tkMessageType));
			else if (commentAttrs.Length > 1)
				lst.Add(new Result(Severities.Low, "has more than one comment field", tkMessageType));

			//Check autonomous message restrictions
			if (tkMessageType.IsSubclassOf(typeof(TkAutonomousMessage)))
			{
                if (idType != null)
					lst.Add(new Result(Severities.Low, "has an ID field but is an autonomous message", tkMessageType));
				foreach (TkMessageClassifierAttribute tmcAttr in attrs)
				{
                    // IDs 0x8000 to 0xFFFF belong to autonomous messages and IDs below that to all
                    // other messages; each classifier is tested on its own.
                    if (tmcAttr.MessageID < 0x8000)
						lst.Add(new Result(Severities.High, "is an autonomous message with ID non-autonomous message ID", tkMessageType));
                    if (tmcAttr.AssocType != MessageTypes.AutonomousMessage)
                        lst.Add(new Result(Severities.High, "is an autonomous message, but is classified as a " + tmcAttr.AssocType, tkMessageType));
				}
			}
			else
			{
				foreach (TkMessageClassifierAttribute tmcAttr in attrs)
				{
                    if (tmcAttr.MessageID >= 0x8000)
						lst.Add(new Result(Severities.High, "is a non-autonomous message with autonomous message ID", tkMessageType));
                    if (tmcAttr.AssocType == MessageTypes.AutonomousMessage)
                        lst.Add(new Result(Severities.High, "is a non-autonomous message, but is classified as a " + tmcAttr.AssocType
							, tkMessageType));
				}
			}
		}

		private void CheckMessageFields(Type classType, List<Result> lst)
		{
			// if it's a TkMessage, it needs to be creatable
			object defaultOb = DefaultConstruct(classType);
			if (defaultOb == null)
				lst.Add(new Result(Severities.High, "no default constructor", classType));

			//Check field attribs
			int cntFields = 0;
			// Every field returned is examined, but only those with a MessageField attribute get
			// the checks inside the next block.
			foreach (FieldInfo fi in new SendingUtil().GetFieldsInInheritanceOrder(classType))
			{
				object[] fieldAttrs = fi.GetCustomAttributes(typeof(MessageFieldAttribute), false);
				if (fieldAttrs.Length > 0)
				{
					// Only the first MessageField attribute supplies the pack flags; extra ones
					// only produce the Low warning below.
					MessageFieldAttribute mfa = (MessageFieldAttribute)fieldAttrs[0];
					cntFields++;

					if (!fi.IsPublic || fi.IsStatic)
						lst.Add(new Result(Severities.Medium, "field " + fi.Name + " is a message field, but is either static or not public", classType));
					if (fieldAttrs.Length > 1)
						lst.Add(new Result(Severities.Low, "field " + fi.Name + " has more than one message field attribute", classType));

					if ((mfa.PackAttribute & PackAttributes.FirstNonSerializedField) != 0)
						lst.Add(new Result(Severities.Low, "field " + fi.Name + " uses old-style CountField", classType));
					// Fires when no bit inside AllMask is set.
					if ((mfa.PackAttribute & PackAttributes.AllMask) == 0)
						lst.Add(new Result(Severities.Low, "field " + fi.Name + " is never packed or unpacked", classType));

					if (IsTkList(fi.FieldType))
					{
						if (defaultOb == null)
							lst.Add(new Result(Severities.Medium, "field " + fi.Name + " is a TkList but wasn't constructed properly (was null)", classType));
					}

                    // TkMaxLength accepts TkVariableList<> or any chain of generic subclasses of
                    // it, as IsGenericSubClass allows.
                    if (fi.GetCustomAttributes(typeof(TkMaxLengthAttribute), false).Length > 0)
                    {
                        //This isn't something we can check at runtime, but is documentation to be watched for
                        if (!IsGenericSubClass(fi.FieldType, typeof(TkVariableList<>)))
                            lst.Add(new Result(Severities.Medium, "field " + fi.Name + " has a TkMaxLengthAttribute but isn't a TkVariableList", classType));
                    }
                    if (fi.GetCustomAttributes(typeof(TkFixedLengthAttribute), false).Length > 0)
                    {
                        //This isn't something we can check at runtime, but is documentation to be watched for
                        if (!fi.FieldType.IsGenericType || !(fi.FieldType.GetGenericTypeDefinition () == typeof (TkFixedList<>)))
                            lst.Add(new Result(Severities.Medium, "field " + fi.Name + " has a TkFixedLengthAttribute but isn't a TkFixedList", classType));
                    }

					//Check for misuse of subtype classifier
					if (fi.GetCustomAttributes(false).Any (o => o is ObjectClassifierAttribute))
						lst.Add(new Result(Severities.Medium, "field " + fi.Name + " directly references a classified subtype", classType));

                    // ClassifiedBy must be an enum (or :TkOui, which isn't actually an enum, but treated like one)
                    if (fi.GetCustomAttributes(false).Any(o => o is ClassifiedByAttribute))
                    {
                        // TkOui is accepted here alongside real enums.
                        if (!fi.FieldType.IsEnum && fi.FieldType != typeof(TkOui))
                        {
                            lst.Add(new Result(Severities.Medium, string.Format("classified field {0} is not of an enum type", fi.Name), classType));
                        }
                    }
				}

				//Check filed comment attrib
				object[] commentAttrs = fi.GetCustomAttributes(typeof(CommentAttribute), false);
				if (commentAttrs.Length == 0)
					lst.Add(new Result(Severities.Low, "field " + fi.Name + " has no comment field", classType));
				else if (commentAttrs.Length > 1)
					lst.Add(new Result(Severities.Low, "field " + fi.Name + " has more than one comment field", classType));
				
				CheckNonMessageClass(fi.FieldType, lst);

				// Each subtype registered for the field type through ObjectClassifierAttribute is
				// also checked as a nested class.
				foreach (TypeAndClassifier tac in ObjectClassifierAttribute.GetClassifiedTypesFor(fi.FieldType))
                {
					if (tac.toType == typeof(TkTaggedOltAppLabel))
						continue;		// the TkTaggedLabel version of this message class will be checked as well, so we'll get a double 

					CheckNonMessageClass(tac.toType, lst);
                }
			}

			// Message classes may have zero message fields; nested parameter classes must have at
			// least one.
			if (!classType.IsSubclassOf(typeof(TkMessage)) && !classType.IsSubclassOf(typeof(TkAutonomousMessage)))
			{
				// let messages have no fields, but not other classes
				if (cntFields == 0)
					lst.Add(new Result(Severities.Medium, "has no message fields", classType));
			}
		}

		private void CheckNonMessageClass(Type classType, List<Result> lst)
        {
            // Unwraps one level of list and takes its first generic argument. For example,
            // TkCountListU8<TkOnuRstpStatusPort> is checked as TkOnuRstpStatusPort.
            Type type = IsTkList(classType) ? GetTkElementType(classType) : classType;

            //Check enum
            if (type.IsEnum)
            {
                object[] commentAttrs = (type.GetCustomAttributes(typeof(CommentAttribute), false));
                if (commentAttrs.Length == 0)
                    lst.Add(new Result(Severities.Low, "has no comment field", type));
                else if (commentAttrs.Length > 1)
                    lst.Add(new Result(Severities.Low, "has more than one comment field", type));

                // Each enum member needs exactly one Comment attribute.
                foreach (string enumValName in Enum.GetNames(type))
                {
                    string fieldName = enumValName;
                    FieldInfo evFi = type.GetField(fieldName);
                    object[] fieldAttrs = evFi.GetCustomAttributes(typeof(CommentAttribute), false);
                    if (fieldAttrs.Length == 0)
                        lst.Add(new Result(Severities.Low, "field " + evFi.Name + " has no comment field", type));
                    else if (fieldAttrs.Length > 1)
                        lst.Add(new Result(Severities.Low, "field " + evFi.Name + " has more than one comment field", type));
                }

                // The enum is then treated as its underlying integer type, so an enum backed by
                // long falls into the rejected value types below.
                type = Enum.GetUnderlyingType(type);
            }

            //Check within packable value type or parameter class
            if (type.IsValueType)
            {
                // Other value types such as bool, byte, ushort, uint and ulong pass.
                if (type == typeof(float) || type == typeof(double) || type == typeof(decimal) || type == typeof(sbyte) || type == typeof(long))
                    lst.Add(new Result(Severities.Medium, "type cannot be packed or unpacked", type));
            }
            else if (type.IsClass)
            {
                object[] fieldAttrs = (type.GetCustomAttributes(typeof(CommentAttribute), false));
                if (fieldAttrs.Length == 0)
                    lst.Add(new Result(Severities.Low, "has no comment field", type));
                else if (fieldAttrs.Length > 1)
                    lst.Add(new Result(Severities.Low, "has more than one comment field", type));

                // Recursion: the nested class's fields get the same field rules as a message, and
                // it must have at least one message field.
                CheckMessageFields(type, lst);

                foreach (FieldInfo fi in new SendingUtil().GetFieldsInInheritanceOrder(type))
                {
                    object[] fieldAttrs2 = fi.GetCustomAttributes(typeof(MessageFieldAttribute), false);
                    if (fieldAttrs2.Length > 0)
                    {
                        // Exact equality, not a flag test: ResponseOnly, or BothRequestAndResponse
                        // combined with any other flag, is reported.
                        if (((MessageFieldAttribute)(fieldAttrs2[0])).PackAttribute != PackAttributes.BothRequestAndResponse)
                            lst.Add(new Result(Severities.Medium, "has a field \"" + fi.Name + "\" that is conditionally packed/unpacked", type));
                    }
                }
            }
            else
            {
                // The result names the original field type, not the unwrapped element type.
                lst.Add(new Result(Severities.Medium, "type not recognized", classType));
            }
		}

        /// <summary>
        /// /Get a list of all classes included in the argument class as fields (including other classes included as fields, etc)
        /// </summary>
        /// <param name="parentClass"></param>
        /// <param name="list"></param>
        private static void FindOutOfNamspaceClasses(Type parentClass, List<Type> list)
        {
            // Collects types outside the VelvaLin namespaces that can be reached through message
            // fields. It stops descending at the first such type, and it adds nothing for value
            // types that are not enums.
            if (IsTkList(parentClass))
                FindOutOfNamspaceClasses(GetTkElementType(parentClass), list);
            else
            {
                if (!parentClass.IsEnum && !parentClass.IsClass)
                    return;

                if (parentClass.Namespace != "VelvaLin" && !parentClass.Namespace.StartsWith("VelvaLin."))
                    list.Add(parentClass);
                else
                {
                    foreach (FieldInfo fi in new SendingUtil().GetFieldsInInheritanceOrder(parentClass))
                    {
                        object[] fieldAttrs = fi.GetCustomAttributes(typeof(MessageFieldAttribute), false);
                        if (fieldAttrs.Length > 0)
                            FindOutOfNamspaceClasses(fi.FieldType, list);
                    }
                }
            }
        }

		private static bool IsGenericSubClass(Type decendant, Type ancestor)
		{
			// Walks up BaseType only while each level is generic. For class Foo :
			// TkVariableList<int>, Foo itself is not generic, so the result is false. The ancestor
			// must be an open generic definition such as typeof(TkList<>).
			if (decendant.IsGenericType)
			{
				if (decendant.GetGenericTypeDefinition() == ancestor)
					return true;
				else
					return IsGenericSubClass(decendant.BaseType, ancestor);
			}
			else
				return false;
		}

		private static bool IsTkList(Type t)
		{
			// True for TkList<T> and for generic types whose chain of generic base types reaches
			// it.
			return IsGenericSubClass(t, typeof(TkList<>));
		}

		private static Type GetTkElementType(Type t)
		{
			// Assumes the element type is the first generic argument of the list type.
			return t.GetGenericArguments()[0];
		}

		/// <summary>
		/// Counts TkVariableList fields without TkMaxLength at every nesting depth. For example, an
		/// unbounded list field whose element class holds another unbounded list field gives 2.
		/// </summary>
		private static int CountNestedListsWithNoMax(Type classType)
		{
			int cnt = 0;
			foreach (FieldInfo fi in new SendingUtil().GetFieldsInInheritanceOrder(classType))
			{
				object[] fieldAttrs = fi.GetCustomAttributes(typeof(MessageFieldAttribute), false);
				if (fieldAttrs.Length > 0)
				{
					MessageFieldAttribute mfa = (MessageFieldAttribute)fieldAttrs[0];
					Type t = fi.FieldType;

					if (IsTkList(t))
					{
						if (IsGenericSubClass(t, typeof(TkVariableList<>)))
						{
							if (fi.GetCustomAttributes(typeof(TkMaxLengthAttribute), false).Length == 0)
								cnt++;
						}
						t = GetTkElementType(t);
					}
					// Recurses into the list's element type, or into the field type itself when
					// the field is not a list.
					cnt += CountNestedListsWithNoMax(t);
				}
			}
			return cnt;
		}

		private object DefaultConstruct(Type toConstruct)
		{
			try
			{
				// Requires a public parameterless constructor; the created object is used only to
				// test for null.
				return Activator.CreateInstance(toConstruct);
			}
			catch
			{
				return null;
			}
		}

		private static Type FindIdType(Type tkMessageType)
		{
			// Returns the type of the first field, in SendingUtil's order, that has any
			// MessageField attribute with the AssocIdFieldByQuickRef flag.
			foreach (FieldInfo fi in new SendingUtil().GetFieldsInInheritanceOrder(tkMessageType))
			{
				object[] fieldAttrs = fi.GetCustomAttributes(typeof(MessageFieldAttribute), false);
				foreach (MessageFieldAttribute fieldAttr in fieldAttrs)
				{
					if ((fieldAttr.PackAttribute & PackAttributes.AssocIdFieldByQuickRef) != 0)
						return fi.FieldType;
				}
			}
			return null;
		}

		/// <summary>
		/// Key for the classification map, with value equality so that separate instances built
		/// from the same ID and type find the same entry.
		/// </summary>
		private class MsgIdAndIdType
		{
			public ushort MsgId;
			public Type IdType;

			public MsgIdAndIdType(ushort msgId, Type idType)
			{
				MsgId = msgId;
				IdType = idType;
			}

			public override bool Equals(object obj)
			{
				MsgIdAndIdType other = obj as MsgIdAndIdType;
				if (other == null)
					return false;
				else
					return (this.MsgId == other.MsgId) && (this.IdType == other.IdType);
			}

			public override int GetHashCode()
			{
                // Equal keys share MsgId and the same Type, so their hashes match; the null branch
                // covers messages without an ID field.
                if (IdType == null)
					return MsgId.GetHashCode();
				else
					return MsgId.GetHashCode() ^ IdType.FullName.GetHashCode();
			}
		}
	}
}
