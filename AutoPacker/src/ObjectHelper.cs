/*
 * Converts objects to and from binary streams using reflection. It builds field lists ordered by
 * inheritance by walking a type's BaseType chain, then groups the fields by the exact class that
 * declares them, starting from the most distant ancestor. SendingUtil forwards pack and unpack
 * calls to a FieldSetWriter and a FieldSetReader that it owns, and a shared static Default
 * instance exists for convenience. Subclasses of ObjectClassifierAttribute tag classes with
 * classifier values. A static registry, built lazily by scanning every loaded assembly and rebuilt
 * after any new assembly loads, maps an attribute type plus a value to the class to construct.
 * FieldAttrs gathers the packing settings for one field from that field's attributes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;
using Utilities;

namespace AutoPacker
{
	/// <summary>
	/// Every member is static; the helpers walk inheritance chains and filter or copy fields by
	/// reflection.
	/// </summary>
	public class ObjectHelper
	{
		private ObjectHelper() { }

		/// <summary>
		/// Keeps, in input order, only the fields whose DeclaringType is exactly baseType. Calling
		/// it once for each entry of a base-type list splits a flattened field array by declaring
		/// class. If no field matches, the result is an empty array.
		/// </summary>
		public static FieldInfo[] ConstructFieldSetForIndClass(StringBuilder info, Type baseType, FieldInfo[] fields)
		{
			List<FieldInfo> fl = new List<FieldInfo>();
			Debug(info, "Process declType " + baseType + " FieldSet: ");
			for (int j = 0; j < fields.Length; j++)
			{
				if (fields[j].DeclaringType == baseType)
					fl.Add(fields[j]);
			}
			return fl.ToArray();
		}

		public static List<Type> ConstructBaseTypesListForType(StringBuilder info, Type curBase)
		{
			// Walks all the way up to System.Object, which is itself left out of the result.
			return ConstructBaseTypesListForType(info, curBase, typeof(object));
		}
        
		/// <summary>
		/// Collects curBase and each ancestor up to, but not including, possibleBase, then reverses
		/// the list. For C : B : A with possibleBase object, the loop adds C, B and A, stops when
		/// BaseType yields object, and returns [A, B, C]. With possibleBase B it returns [C]. If
		/// the walk reaches object while possibleBase is some other type, possibleBase was not an
		/// ancestor and CouldNotUnpackException is thrown.
		/// </summary>
		public static List<Type> ConstructBaseTypesListForType(StringBuilder info, Type curBase, Type possibleBase)
		{
			List<Type> baseTypes = new List<Type>();
			// find all base types
			do
			{
				baseTypes.Add(curBase);
				Debug(info, "Found basetype " + curBase + "\n");
				curBase = curBase.BaseType;
				// curBase is null until we go past the top of the heirarchy
				if (curBase == typeof(object) && possibleBase != typeof(object))
				{
					string err = curBase + " is not a descendent of " + possibleBase;
					Debug(info, err);
					throw new CouldNotUnpackException(err);
				}
			}
			while (curBase != possibleBase);
			// Reversing puts the most distant ancestor at index 0 and the starting type last.
			baseTypes.Reverse();
			return baseTypes;
		}

		public static object ConstructUsingDefaultConstructor(Type t)
		{
			// An empty Type array asks for a public parameterless instance constructor, so a type
			// with only parameterized or non-public constructors reaches the exception below.
			ConstructorInfo cons = t.GetConstructor(new Type[] { });
			if (cons == null)
				throw new Exception("There is no default constructor");
			// construct the object
			return cons.Invoke(new object[] { });
		}

		/// <summary>
		/// Copies each field that FieldGetter reports for the ancestor's runtime type, so
		/// descendent must be that type or derive from it; otherwise SetValue fails. The first
		/// failure ends the loop with a CouldNotUnpackException that names the field and the
		/// message. Fields copied before the failure stay set on descendent.
		/// </summary>
		public static void CopyClassAncestorToDescendent(StringBuilder info, object ancestor, object descendent)
		{
			Debug(info, "Copy ancestor to descendent " + ancestor.GetType().Name + " to " + descendent.GetType().Name + "\nCopy: ");
			FieldInfo[] f = FieldGetter.GetFieldsInDeclareOrder(ancestor.GetType());
			for (int i = 0; i < f.Length; i++)
			{
				try
				{
					object temp = f[i].GetValue(ancestor);
					Debug(info, " " + f[i].Name);
					f[i].SetValue(descendent, temp);
				}
				catch (Exception e)
				{
					string s = "Copying ancestor " + ancestor.GetType().Name + " to descendent " + descendent.GetType().Name + " error when copying field " + f[i].Name + " exception " + e.Message + " occured";
					Debug(info, s + "\n");
					throw new CouldNotUnpackException(s);
				}
			}
			Debug(info, "\n");
		}

		/// <summary>
		/// All ObjectHelper tracing passes through here, so giving any public helper a null
		/// StringBuilder turns its tracing off.
		/// </summary>
		private static void Debug(StringBuilder info, string debug)
		{
			if (info != null)
				info.Append(debug);
		}
	}

	public class CouldNotUnpackException : ApplicationException
	{
		public CouldNotUnpackException(string s, Exception inner) : base(s, inner) { }
		public CouldNotUnpackException(string s) : base(s) { }
	}

	public class UnableToPackException : ApplicationException
	{
		public UnableToPackException(string s) : base(s) { }
	}

	public class UnableToUnpackException : ApplicationException
	{
		public UnableToUnpackException(string s) : base(s) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ClassifiedUnpackAttribute : Attribute
	{
		public ClassifiedUnpackAttribute() { }
	}

	/// <summary>
	/// GetObjectForClassifierField reads classType as the registry key.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ClassifiedByField : Attribute
	{
		public ClassifiedByField(Type type, string fieldName)
		{
			this.fieldName = fieldName;
			this.classType = type;
		}

		public System.Type classType;
		public string fieldName;
	}

	/// <summary>
	/// GetClassifiedTypesFor picks the first field declared directly on a type that carries this
	/// attribute, and GetObjectForClassifier uses its classType as the registry key.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ClassifiedByAttribute : Attribute
	{
		public ClassifiedByAttribute(Type type)
		{
			classType = type;
		}

		public System.Type classType;
	}

	/// <summary>
	/// Pairs a registered classifier value with the class that value selects; the default entry
	/// carries a null classifierValue.
	/// </summary>
	public class TypeAndClassifier
	{
		public TypeAndClassifier(object classifierValue, Type toType)
		{
			this.classifierValue = classifierValue;
			this.toType = toType;
		}

		public object classifierValue;
		public System.Type toType;

		public override string ToString()
		{
			// Default entries have no classifier value, so they print as the name of their target
			// type.
			return classifierValue != null ? classifierValue.ToString() : toType.Name;
		}
	}

	public class UnpackedIDWithWrongIdentifier : ApplicationException
	{
		public UnpackedIDWithWrongIdentifier(string s) : base(s) { }
	}

	/// <summary>
	/// Each call creates a new StringBuilder and hands the work to the writer or reader this
	/// instance owns.
	/// </summary>
	public class SendingUtil
	{
		/// <summary>
		/// Backs Default, so a setting changed through Default, such as CompareIDFields, applies to
		/// every caller that shares it.
		/// </summary>
		private static SendingUtil def = new SendingUtil();
		private FieldSetWriter fieldSetWriter;
		private FieldSetReader fieldSetReader;
		public static SendingUtil Default { get { return def; } }
		public SendingUtil()
		{
			// Both helpers receive this instance, so each SendingUtil gets its own writer and
			// reader pair.
			fieldSetWriter = new FieldSetWriter(this);
			fieldSetReader = new FieldSetReader(this);
		}

		/// <summary>
		/// The value is held by the reader; this property only passes it through.
		/// </summary>
		public bool CompareIDFields
		{
			get
			{
				return fieldSetReader.CompareIDFields;
			}
			set
			{
				fieldSetReader.CompareIDFields = value;
			}
		}

		#region Write related
		// writes all Public Fields on the specified msg object
		public void WritePublicFields(Object m, BinaryWriter b)
		{
			// Goes through the packOn overload, which ends up using OnlyPack as both packOn and
			// mask.
			WritePublicFields(m, b, MessageTypes.OnlyPack);
		}

		/// <summary>
		/// Writes only the first numToWrite public fields in declaration order, the counterpart of
		/// ReadPublicFields(m, b, numToRead).
		/// </summary>
		public void WritePublicFields(Object m, BinaryWriter b, int numToWrite)
		{
			fieldSetWriter.WritePublicFields(new StringBuilder(), m, b, numToWrite, MessageTypes.OnlyPack, MessageTypes.OnlyPack);
		}

		public void WritePublicFields(Object m, BinaryWriter b, MessageTypes packOn)
		{
			// Defaults the mask to OnlyPack; AutoPack and WriteField use the same default when no
			// mask is given.
			WritePublicFields(m, b, packOn, MessageTypes.OnlyPack);
		}

		public void WritePublicFields(Object m, BinaryWriter b, MessageTypes packOn, MessageTypes mask)
		{
			fieldSetWriter.WritePublicFields(new StringBuilder(), m, b, packOn, mask);
		}

		public void AutoPack(Object m, BinaryWriter b, MessageTypes msgType)
		{
			AutoPack(m, b, msgType, MessageTypes.OnlyPack);
		}

		public void AutoPack(Object m, BinaryWriter b, MessageTypes msgType, MessageTypes mask)
		{
			fieldSetWriter.AutoPack(new StringBuilder(), m, b, msgType, mask);
		}
		#endregion

		#region Read related
		public void ReadPublicFields(Object m, BinaryReader b)
		{
			fieldSetReader.ReadPublicFields(new StringBuilder(), m, b, 1000);
		}

		public void ReadPublicFields(Object m, BinaryReader b, int numToRead)
		{
			fieldSetReader.ReadPublicFields(new StringBuilder(), m, b, numToRead);
		}

		public void ReadPublicFields(Object m, BinaryReader b, int numToRead, MessageTypes msgType, MessageTypes mask)
		{
			fieldSetReader.ReadPublicFields(new StringBuilder(), m, b, numToRead, msgType, mask);
		}
		#endregion


		public void WriteField(object fieldValue, BinaryWriter b, MessageTypes type)
		{
			WriteField(fieldValue, b, type, MessageTypes.OnlyPack);
		}

		public void WriteField(object fieldValue, BinaryWriter b, MessageTypes type, MessageTypes mask)
		{
			fieldSetWriter.WriteField(new StringBuilder(), fieldValue, b, type, mask);
		}

		public object ReadFieldByClass(Type fieldType, object oldValue, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			return fieldSetReader.ReadFieldByClass(new StringBuilder(), fieldType, oldValue, b, msgType, mask);
		}

		#region AutoPacking Related

		public void AutoUnpack(Object m, BinaryReader b, MessageTypes type, MessageTypes mask)
		{
			fieldSetReader.AutoUnpack(new StringBuilder(), m, b, type, mask);
		}

		public void AutoUnpack(Object m, BinaryReader b, MessageTypes msgType, Int32 lowIdx, Int32 hiIdx, MessageTypes mask)
		{
			fieldSetReader.AutoUnpack(new StringBuilder(), m, b, msgType, mask);
		}

		/// <summary>
		/// Starts from a base type with no existing instance, unlike the overload that takes an
		/// object.
		/// </summary>
		public object AutoUnpackByClassification(Type autoPackBase, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			return fieldSetReader.AutoUnpackByClassification(new StringBuilder(), autoPackBase, b, msgType, mask);
		}

		/// <summary>
		/// Given an object we unpack into its type to determine what type to create for unpacking the object
		/// </summary>
		public object AutoUnpackByClassification(Object outObj, BinaryReader b, MessageTypes msgType, MessageTypes mask)
		{
			// Passes outObj as the target and, through GetType, its runtime type, so
			// classification starts from the concrete class rather than a declared base.
			return fieldSetReader.AutoUnpackByClassification(new StringBuilder(), outObj, outObj.GetType(), b, msgType, mask);
		}

		#endregion
		/// <summary>
		/// Groups fields by declaring class, from the most distant ancestor down to t, and keeps
		/// FieldGetter's order within each class. For example, if FieldGetter reports y and x for B
		/// : A, where A declares x, the result is [x, y].
		/// </summary>
		public FieldInfo[] GetFieldsInInheritanceOrder(Type t)
		{
			System.Collections.ArrayList fieldInfo = new System.Collections.ArrayList();
			FieldInfo[] declaredFields = FieldGetter.GetFieldsInDeclareOrder(t);
			System.Collections.ArrayList baseTypes = new System.Collections.ArrayList();
			// A null builder turns tracing off. Ending at object means every class in t's chain
			// except object gets a pass.
			ConstructBaseTypesListForType(null, t, typeof(object), ref baseTypes);
			for (int i = 0; i < baseTypes.Count; i++)
			{
				FieldInfo[] pis = ConstructFieldSetForIndClass(null, (System.Type)baseTypes[i], declaredFields);
				fieldInfo.AddRange(pis);
			}
			return (FieldInfo[])fieldInfo.ToArray(typeof(FieldInfo));
		}

		// place all the bas types of the current type into an array
		// The most distant in the front, and closer as the index approaches count
		// the newly arranged array can be used for direct copying of
		// class members from a parent class.
		private void ConstructBaseTypesListForType(StringBuilder exceptionInfo, Type curBase, Type possibleBase, ref System.Collections.ArrayList baseTypes)
		{
			// Clearing first means the list holds only this walk's result, even when the caller
			// reuses a list.
			baseTypes.Clear();
			// find all base types
			do
			{
				baseTypes.Add(curBase);
				if (exceptionInfo != null)
					exceptionInfo.Append("Found basetype " + curBase + "\n");
				curBase = curBase.BaseType;
				// curBase is null until we go past the top of the heirarchy
				if (curBase == typeof(object) && possibleBase != typeof(object))
				{
					// The message lists each type collected so far, nearest first, because the
					// list has not been reversed yet.
					string errMsg = "The new type " + curBase.Name + " must derive from the base type " + possibleBase;
					foreach (Type b in baseTypes)
						errMsg += "\nBaseType " + b.Name;
					if (exceptionInfo != null)
						exceptionInfo.Append(errMsg);
					throw new CouldNotUnpackException(errMsg);
				}
			}
			while (curBase != possibleBase);
			baseTypes.Reverse();
		}


		// given a type, iterate through all declared FieldInfo
		// in that type that are declared there, 
		// return an array of FieldInfo that represents that type
		private FieldInfo[] ConstructFieldSetForIndClass(StringBuilder exceptionInfo, Type baseType, FieldInfo[] fields)
		{
			System.Collections.ArrayList fl = new System.Collections.ArrayList();
			if (exceptionInfo != null)
				exceptionInfo.Append("Process declType " + baseType + " FieldSet: ");
			for (int j = 0; j < fields.Length; j++)
			{
				// The match is exact, so a field that baseType inherits from its parent is handled
				// in the parent's pass.
				if (fields[j].DeclaringType == baseType)
				{
					if (exceptionInfo != null)
						exceptionInfo.Append(fields[j].Name + " ");
					fl.Add(fields[j]);
				}
			}
			if (exceptionInfo != null)
				exceptionInfo.Append("\n");
			return (FieldInfo[])fl.ToArray(typeof(FieldInfo));
		}


	}

	/// <summary>
	/// Collects the packing settings for one field from its attributes. Nothing here resets these
	/// fields, so an instance that is reused keeps values from the field it last checked.
	/// </summary>
	public class FieldAttrs
	{
		public bool dataLeft;
		public uint dataLeftCount;
		public PackAttributes pa;
		public bool countFieldPrior;
		public string countFieldPriorName;
		public uint countFieldIgnoreBits;
		public bool tlvLength;
		public int tlvLengthSpecial;
		public int tlvLengthModify;
		public int countValue;
		public int sizeValue;
		public string sizeFieldName;
		public void CheckContinueIfDataLeft(FieldInfo field)
		{
			object[] contAttrs = field.GetCustomAttributes(
				typeof(MessageContinueOnlyIfDataLeftAttribute), true);
			// Acts only when exactly one such attribute is found; if there are none or several,
			// the fields stay unchanged.
			if (contAttrs.Length == 1)
			{
				MessageContinueOnlyIfDataLeftAttribute moc =
					(MessageContinueOnlyIfDataLeftAttribute)contAttrs[0];
				dataLeft = true;
				dataLeftCount = moc.HowMuchLeft;
			}
		}

		public void CheckCountField(FieldInfo field)
		{
			object[] lenAttrs = field.GetCustomAttributes(
				typeof(CountFieldPriorAttribute), true);
			if (lenAttrs.Length == 1)
			{
				CountFieldPriorAttribute moc =
					(CountFieldPriorAttribute)lenAttrs[0];
				countFieldPrior = true;
				countFieldPriorName = moc.fieldName;
				countFieldIgnoreBits = moc.ignoreBits;
			}
		}

		public void CheckPackAttributes(FieldInfo field)
		{
			// see if there is an attribute specifying pack method
			object[] attrs = field.GetCustomAttributes(typeof(MessageFieldAttribute), true);
			if (attrs.Length == 1)
			{
				MessageFieldAttribute mfa = (MessageFieldAttribute)attrs[0];
				pa = MessageFieldAttribute.FlagsOf(mfa, field);
				sizeValue = mfa.SizeValue;
				sizeFieldName = mfa.SizeBasedOnFieldName;
			}
			// Runs after the MessageFieldAttribute check so that it sees the flag that check may
			// have set. A count already set by CheckContinueIfDataLeft is kept; otherwise the
			// count defaults to 1. Calling CheckContinueIfDataLeft after this method replaces the
			// count instead.
			if ((pa & PackAttributes.ContinueOnlyIfDataLeft) != 0 && !dataLeft)
			{
				dataLeft = true;
				dataLeftCount = 1;
			}
			// These flags are added just because the attribute is present, on top of any flags
			// from MessageFieldAttribute.
			if (field.GetCustomAttributes(typeof(FieldCountUntilEndAttribute), true).Length != 0)
				pa |= PackAttributes.ContinuousStream;
			if (field.GetCustomAttributes(typeof(FieldIsCountAttribute), true).Length != 0)
				pa |= PackAttributes.CountField;
		}

		public void CheckTlvLength(FieldInfo field)
		{
			object[] len = field.GetCustomAttributes(typeof(FieldIsTlvLengthAttribute), true);
			if (len.Length == 1)
			{
				FieldIsTlvLengthAttribute ida = (FieldIsTlvLengthAttribute)len[0];
				tlvLength = true;
				tlvLengthSpecial = ida.specialVal;
				tlvLengthModify = ida.modifyBy;
			}
		}
	}


	/// <summary>
	/// Lets an unpacker choose which class to build from a value it has read. A static registry,
	/// keyed by the concrete attribute subclass, maps each classifier value, plus an optional
	/// default, to the class tagged with it.
	/// </summary>
	public abstract class ObjectClassifierAttribute : Attribute
	{
		/// <summary>
		/// The outer key is the attribute subclass and the inner key is the classifier value.
		/// Lookups use the value's Equals and GetHashCode, so a boxed int 5 and a boxed byte 5 are
		/// different keys.
		/// </summary>
		static Dictionary<Type, Dictionary<object, Type>> perTypeHash
			= new Dictionary<Type, Dictionary<object, Type>>();
		/// <summary>
		/// Holds at most one default for each attribute subclass; a later registration replaces an
		/// earlier one.
		/// </summary>
		static Dictionary<Type, Type> perTypeDefaultHash = new Dictionary<Type, Type>();
		/// <summary>
		/// Starts as true so the first lookup builds the registry; each assembly load sets it
		/// again.
		/// </summary>
		private static bool metaDataDirty = true;
		private static bool metaDataLoaded = false;
		static bool classDebug = false;
		private static readonly object assemblyLock = new Object();

		/// <summary>
		/// Reads only attributes declared directly on each public type (inherit is false), so a
		/// subclass of a tagged class is not registered through its parent's attribute.
		/// </summary>
		private static void ProcessAssembly(Assembly a)
		{
			try
			{
				foreach (Type t in a.GetExportedTypes())
				{
					foreach (Object attr in t.GetCustomAttributes(false))
					{
						if (attr is ObjectClassifierAttribute)
							FixUpOne((ObjectClassifierAttribute)attr, t);
					}
				}
			}
			catch (NotSupportedException)
			{
			}
			catch (ReflectionTypeLoadException e)
			{
				// Under Mono the WPF types of a mixed WinForms/WPF assembly cannot load; the types
				// that did load are scanned the same way.
				foreach (Type t in e.Types)
				{
					// Types that failed to load show up as null entries. IsVisible limits the scan
					// to the public types that GetExportedTypes would have returned.
					if (t == null || !t.IsVisible)
						continue;
					foreach (Object attr in t.GetCustomAttributes(false))
					{
						if (attr is ObjectClassifierAttribute)
							FixUpOne((ObjectClassifierAttribute)attr, t);
					}
				}
			}
		}


		/// <summary>
		/// The first call hooks AssemblyLoad. Whenever the dirty flag is set, both maps are cleared
		/// and rebuilt from every loaded assembly. All of this happens under assemblyLock, so the
		/// locked lookups below do not see a half-built registry.
		/// </summary>
		private static void LoadMetaData()
		{
			lock (assemblyLock)
			{
				if (metaDataLoaded == false)
				{
					AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
					metaDataLoaded = true;
				}
				if (metaDataDirty)	// cause we add a new assembly
				{
					// The flag is reset before the scan, so an assembly that loads during the scan
					// marks the registry dirty again and the next lookup rebuilds it.
					metaDataDirty = false;
					perTypeHash.Clear();
					perTypeDefaultHash.Clear();
					foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
					{
						ProcessAssembly(a);
					}
				}
			}
		}

		static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
			metaDataDirty = true;
            
		}

		/// <summary>
		/// A default attribute goes into the default map and replaces any earlier default. Any
		/// other attribute adds a classifier-to-class entry, and a repeated classifier also
		/// replaces the earlier class.
		/// </summary>
		private static void FixUpOne(ObjectClassifierAttribute o, Type toClass)
		{
			if (o.isDefault)
			{
				WriteLine("Default for " + o.GetType() + " is " + toClass);
				perTypeDefaultHash[o.GetType()] = toClass;
			}
			else
			{
				Dictionary<object, Type> perTypeClassHash = perTypeHash.ContainsKey(o.GetType()) ? perTypeHash[o.GetType()] : null;
				if (perTypeClassHash == null)
				{
					perTypeClassHash = new Dictionary<object, Type>();
					perTypeHash[o.GetType()] = perTypeClassHash;
					WriteLine(o.GetType() + " entered");
				}
				object useClassifier = o.classifier;
				// A public method named GetClassifier on the tagged class replaces the attribute's
				// value. It is invoked with no target and no arguments, so it must be static and
				// parameterless.
				MethodInfo gc = toClass.GetMethod("GetClassifier");
				if(gc!=null)
				{
					useClassifier = gc.Invoke(null,new object[]{});
				}
				perTypeClassHash[useClassifier] = toClass;
				WriteLine("Added: " + o.GetType() + " " + useClassifier + " " + toClass);
			}
		}

		static void WriteLine(string s)
		{
		}

		static void Write(string s)
		{
		}


		/// <summary>
		/// Finds the first field declared directly on typeIn that carries ClassifiedByAttribute and
		/// lists what its classType can resolve to: the default first, with a null classifier, then
		/// each registered value in dictionary order. An empty array is returned when no such field
		/// exists, or when the class type has no non-default registrations, even if a default is
		/// registered.
		/// </summary>
		public static TypeAndClassifier[] GetClassifiedTypesFor(Type typeIn)
		{

			LoadMetaData();
			Type classType;
			List<TypeAndClassifier> dicts = new List<TypeAndClassifier>();
			FieldInfo field = null;
			foreach (FieldInfo f in FieldGetter.GetFieldsInDeclareOrder(typeIn))
			{
				if (f.DeclaringType == typeIn &&
					f.GetCustomAttributes(typeof(ClassifiedByAttribute), false).Length != 0)
				{
					field = f;
					break;
				}
			}
			if (field != null)
			{
				ClassifiedByAttribute classifier
					= (ClassifiedByAttribute)field.GetCustomAttributes(typeof(ClassifiedByAttribute), false)[0];
				classType = classifier.classType;
				lock (assemblyLock)
				if (perTypeHash.ContainsKey(classType))
				{
					if (perTypeDefaultHash.ContainsKey(classType))
						dicts.Add(new TypeAndClassifier(null,perTypeDefaultHash[classType]));
					foreach (Object classifierValue in perTypeHash[classType].Keys)
					{
						dicts.Add(new TypeAndClassifier(classifierValue, perTypeHash[classType][classifierValue]));
					}
				}
			}
			return dicts.ToArray();
		}

		/// <summary>
		/// Tries the exact classifier first, then the default, and throws ApplicationException when
		/// neither exists. If 1 maps to X and the default is D, then 1 gives X and 2 gives D. When
		/// specific entries exist, a null classifier makes ContainsKey throw ArgumentNullException.
		/// </summary>
		public static Type GetClassifiedTypeForClassifier(Type classType, Object classifier)
		{
			LoadMetaData();
			lock (assemblyLock)
			{
			Dictionary<Object, Type> perTypeClassHash = perTypeHash.ContainsKey(classType) ? perTypeHash[classType] : null;
			Type specificType;
			if (perTypeClassHash == null)
			{
				specificType = perTypeDefaultHash.ContainsKey(classType) ? perTypeDefaultHash[classType] : null;
			}
			else
			{

				specificType = perTypeClassHash.ContainsKey(classifier) ?
					perTypeClassHash[classifier] : null;
				if (specificType == null)
					specificType = perTypeDefaultHash.ContainsKey(classType) ? perTypeDefaultHash[classType] : null;
			}
			if (specificType == null)
				throw new ApplicationException("Error looking up " + classType);
			return specificType;
			}
		}

		/// <summary>
		/// Resolves the class through GetClassifiedTypeForClassifier, then builds it with its
		/// public parameterless constructor.
		/// </summary>
		public static object GetObjectForClassiferType(Type classType, Object classifier)
		{
			Type specificType = GetClassifiedTypeForClassifier(classType, classifier);
			object ret = null;
			if (specificType != null)
			{
				ConstructorInfo c = specificType.GetConstructor(new Type[] { });
				if (c == null)
					throw new Exception(specificType + " must have a default constructor");
				ret = c.Invoke(new object[] { });
			}
			WriteLine("Lookup on " + classType + " and " + classifier + " yields " + (ret != null ? ret.GetType().ToString() : "null"));
			return ret;
		}

		/// <summary>
		/// This overload and the next differ only in where classType comes from. It must be an
		/// ObjectClassifierAttribute subclass, because only those types appear as registry keys.
		/// </summary>
		public static object GetObjectForClassifierField(ClassifiedByField byField, Object classifier)
		{
			return GetObjectForClassiferType(byField.classType, classifier);
		}

		public static object GetObjectForClassifier(ClassifiedByAttribute attr, Object classifier)
		{
			return GetObjectForClassiferType(attr.classType, classifier);
		}

		bool isDefault;
		object classifier;
		public Boolean IsDefault { get { return isDefault; } }
		public Object Classifier { get { return classifier; } }
		/// <summary>
		/// A classifier value makes this a specific registration for the tagged class.
		/// </summary>
		protected ObjectClassifierAttribute(Object classifier)
		{
			this.classifier = classifier;
			this.isDefault = false;
		}
		/// <summary>
		/// With no classifier, the tagged class becomes the default for this attribute subclass.
		/// </summary>
		protected ObjectClassifierAttribute()
		{
			isDefault = true;
		}
	}
}
