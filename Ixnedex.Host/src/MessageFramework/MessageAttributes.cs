using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// How AutoDescribeMessageFields finds the fields of a message class.
    /// </summary>
    public enum ClassConstructionDiscoveryMethod
    {
        Properties,
    }

    /// <summary>
    /// Tags a message class with its message ID.
    /// </summary>
    public class MessageAttribute : Attribute
    {
        public MessageAttribute(ushort messageID)
        {
            MessageID = messageID;
        }

        public ushort MessageID { get; private set; }
    }

    /// <summary>
    /// Marks a message class whose fields are described from its members.
    /// </summary>
    public class AutoDescribeMessageFieldsAttribute : Attribute
    {
        public AutoDescribeMessageFieldsAttribute(ClassConstructionDiscoveryMethod discoveryMethod)
        {
            DiscoveryMethod = discoveryMethod;
        }

        public ClassConstructionDiscoveryMethod DiscoveryMethod { get; private set; }
    }

    /// <summary>
    /// Ties a class or member to the descriptor that describes it.
    /// </summary>
    public class MessageDescriptorAttribute : Attribute
    {
        public MessageDescriptorAttribute()
        {
        }

        public MessageDescriptorAttribute(ushort messageID)
        {
            MessageID = messageID;
        }

        public MessageDescriptorAttribute(params Type[] types)
        {
            Types = types;
        }

        public ushort MessageID { get; private set; }
        public Type[] Types { get; private set; }
    }

    /// <summary>
    /// Names the request half of a message.
    /// </summary>
    public class MessageRequestDescriptorAttribute : Attribute
    {
        public MessageRequestDescriptorAttribute(string shortName, string longName, string description)
        {
            ShortName = shortName;
            LongName = longName;
            Description = description;
        }

        public string ShortName { get; private set; }
        public string LongName { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>
    /// Names the response half of a message.
    /// </summary>
    public class MessageResponseDescriptorAttribute : Attribute
    {
        public MessageResponseDescriptorAttribute(string shortName, string longName, string description)
        {
            ShortName = shortName;
            LongName = longName;
            Description = description;
        }

        public string ShortName { get; private set; }
        public string LongName { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>
    /// Describes a message field property.
    /// </summary>
    public class MessageFieldDescriptorAttribute : Attribute
    {
        public string Name { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Ties a field descriptor to the parent and field types it handles.
    /// </summary>
    public class FieldDescriptorAttribute : Attribute
    {
        public FieldDescriptorAttribute(params Type[] types)
        {
            Types = types;
        }

        public Type[] Types { get; private set; }
    }

    /// <summary>
    /// Ties a structure class to its descriptor type.
    /// </summary>
    public class StructureDescriptorAttribute : Attribute
    {
        public StructureDescriptorAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// Ties an enum to its descriptor type.
    /// </summary>
    public class EnumDescriptorAttribute : Attribute
    {
        public EnumDescriptorAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// Ties a class to its descriptor type.
    /// </summary>
    public class DescriptorAttribute : Attribute
    {
        public DescriptorAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// Marks a descriptor part.
    /// </summary>
    public class PartDescriptorAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the structure a descriptor exports.
    /// </summary>
    public class StructureDescriptorExportAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Names the enum a descriptor exports.
    /// </summary>
    public class EnumDescriptorExportAttribute : Attribute
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Names the classifier type whose values select the sub-structures of a classified structure.
    /// </summary>
    public class ImplementsTypeClassifierAttribute : Attribute
    {
        public ImplementsTypeClassifierAttribute(Type classifierType)
        {
            ClassifierType = classifierType;
        }

        public Type ClassifierType { get; private set; }
    }

    /// <summary>
    /// Names the message part type carried by a container message.
    /// </summary>
    public class ChildMessageTypeAttribute : Attribute
    {
        public ChildMessageTypeAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// Marks a class whose common fields were generated from the given type.
    /// </summary>
    public class CommonFieldsGeneratedAttribute : Attribute
    {
        public CommonFieldsGeneratedAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
    }

    /// <summary>
    /// Gives the message options of a message class.
    /// </summary>
    public class AtOptionsAttribute : Attribute
    {
        public AtOptionsAttribute(MessageOptions options)
        {
            Options = options;
        }

        public MessageOptions Options { get; private set; }
    }

    /// <summary>
    /// Describes the length field of a message.
    /// </summary>
    public class LengthFieldInfoAttribute : Attribute
    {
        public LengthFieldInfoAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; private set; }
        public LengthFieldOptions Options { get; set; }
    }

    /// <summary>
    /// Describes the size and display of an integer field.
    /// </summary>
    public class IntFieldInfoAttribute : Attribute
    {
        public int Size { get; set; }
        public int MinSize { get; set; }
        public string DisplayFormat { get; set; }
    }

    /// <summary>
    /// Gives the display name of a field.
    /// </summary>
    public class FieldNameAttribute : Attribute
    {
        public FieldNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Gives the name and description of a field.
    /// </summary>
    public class FieldDescriptionAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Gives the position of a field in its message.
    /// </summary>
    public class FieldOrderAttribute : Attribute
    {
        public FieldOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; private set; }
    }

    /// <summary>
    /// Gives the display layout of a field.
    /// </summary>
    public class FieldDisplayAttribute : Attribute
    {
        public FieldDisplayAttribute(string format)
        {
            Format = format;
        }

        public string Format { get; private set; }
    }

    /// <summary>
    /// Gives the name a field is bound to.
    /// </summary>
    public class BindNameAttribute : Attribute
    {
        public BindNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Gives the name a property is shown under remotely.
    /// </summary>
    public class RemotePropertyNameAttribute : Attribute
    {
        public RemotePropertyNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Gives the default value of a field as text.
    /// </summary>
    public class DefaultAttribute : Attribute
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// Gives the size limits of a list field.
    /// </summary>
    public class BoundedListValidationAttribute : Attribute
    {
        public BoundedListValidationAttribute(int minimumEntries, int maximumEntries)
        {
            MinimumEntries = minimumEntries;
            MaximumEntries = maximumEntries;
        }

        public int MinimumEntries { get; private set; }
        public int MaximumEntries { get; private set; }
    }

    /// <summary>
    /// Lists the properties a class prints in its ToString.
    /// </summary>
    public class ToStringPropertiesAttribute : Attribute
    {
        public ToStringPropertiesAttribute(params string[] properties)
        {
            Properties = properties;
        }

        public string[] Properties { get; private set; }
    }

    /// <summary>
    /// Gives how a list element is handled.
    /// </summary>
    public class ElementClassification : Attribute
    {
        public enum HandlingMode
        {
            Normal,
            Byte3s,
            NotHandled,
        }

        public ElementClassification(HandlingMode mode)
        {
            Mode = mode;
        }

        public HandlingMode Mode { get; private set; }
    }

    /// <summary>
    /// Names the embedded resource holding a description.
    /// </summary>
    public class DescriptionResourceAttribute : Attribute
    {
        public DescriptionResourceAttribute(string resourceName)
        {
            ResourceName = resourceName;
        }

        public string ResourceName { get; private set; }
    }

    /// <summary>
    /// Names the resource table and key of a property category.
    /// </summary>
    public class AbortableCategoryResourceAttribute : Attribute
    {
        public AbortableCategoryResourceAttribute(string resourceName, string key)
        {
            ResourceName = resourceName;
            Key = key;
        }

        public string ResourceName { get; private set; }
        public string Key { get; private set; }
    }

    /// <summary>
    /// Names the type converter of an expandable property.
    /// </summary>
    public class AbortableExpandableTypeConverterAttribute : Attribute
    {
        public AbortableExpandableTypeConverterAttribute(Type converterType)
        {
            ConverterType = converterType;
        }

        public Type ConverterType { get; private set; }
    }

    /// <summary>
    /// Names a command class and the message types it combines.
    /// </summary>
    public class OltCommandClassAttribute : Attribute
    {
        public OltCommandClassAttribute(string name, string description, params Type[] messageTypes)
        {
            Name = name;
            Description = description;
            MessageTypes = messageTypes;
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public Type[] MessageTypes { get; private set; }
    }

    /// <summary>
    /// Names a persistent utility class.
    /// </summary>
    public class PersistentUtilityClassAttribute : Attribute
    {
        public PersistentUtilityClassAttribute(object utilityType, string group, string name, string description)
        {
            UtilityType = utilityType;
            Group = group;
            Name = name;
            Description = description;
        }

        public object UtilityType { get; private set; }
        public string Group { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>
    /// Names a persistent utility method.
    /// </summary>
    public class PersistentMessageAttribute : Attribute
    {
        public PersistentMessageAttribute(object utilityType, string name, bool throwsOnError)
        {
            UtilityType = utilityType;
            Name = name;
            ThrowsOnError = throwsOnError;
        }

        public object UtilityType { get; private set; }
        public string Name { get; private set; }
        public bool ThrowsOnError { get; private set; }
    }

    /// <summary>
    /// Gives the position of a persistent utility field.
    /// </summary>
    public class PersistentFieldAttribute : Attribute
    {
        public PersistentFieldAttribute(object utilityType, int order)
        {
            UtilityType = utilityType;
            Order = order;
        }

        public object UtilityType { get; private set; }
        public int Order { get; private set; }
    }

    /// <summary>
    /// Gives the name and display name of a persistent utility field.
    /// </summary>
    public class PersistentFieldAttributesAttribute : Attribute
    {
        public PersistentFieldAttributesAttribute(string name, string displayName, object utilityType)
        {
            Name = name;
            DisplayName = displayName;
            UtilityType = utilityType;
        }

        public string Name { get; private set; }
        public string DisplayName { get; private set; }
        public object UtilityType { get; private set; }
    }

    /// <summary>
    /// Names the header file and the operations a persistent class was merged from.
    /// </summary>
    public class MergedPersistentAttribute : Attribute
    {
        public MergedPersistentAttribute(string headerFile, string name, params string[] operations)
        {
            HeaderFile = headerFile;
            Name = name;
            Operations = operations;
        }

        public string HeaderFile { get; private set; }
        public string Name { get; private set; }
        public string[] Operations { get; private set; }
    }

    /// <summary>
    /// Gives the message ID whose request part this member reads.
    /// </summary>
    public class ReadRequestPartAttribute : Attribute
    {
        public ReadRequestPartAttribute(int messageID)
        {
            MessageID = messageID;
        }

        public int MessageID { get; private set; }
    }

    /// <summary>
    /// Gives the message ID whose request part this member sends.
    /// </summary>
    public class SendRequestPartAttribute : Attribute
    {
        public SendRequestPartAttribute(int messageID)
        {
            MessageID = messageID;
        }

        public int MessageID { get; private set; }
    }

    /// <summary>
    /// Marks a class that describes a table.
    /// </summary>
    public class TableDescriptionAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a field that must be given.
    /// </summary>
    public class RequiredAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a field that must not be null.
    /// </summary>
    public class NotNullValidationAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a type whose fields are shown as a structure.
    /// </summary>
    public class ComplexTypeAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a type whose text does not depend on the language.
    /// </summary>
    public class LanguageAgnosticAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member that is implemented through an interface.
    /// </summary>
    public class ImplementedImplicitlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a class whose equality compares all fields.
    /// </summary>
    public class EqualityCheckedAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a class that raises property change notifications.
    /// </summary>
    public class NotifierAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a class whose exceptions carry debugging details.
    /// </summary>
    public class DebuggerFriendlyExceptionsAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a structure that is shown folded.
    /// </summary>
    public class FoldableAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a host message class.
    /// </summary>
    public class HostMessageClassAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a packable class.
    /// </summary>
    public class PackableClassAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a message that is handled remotely.
    /// </summary>
    public class RemoteMessageAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member that message walkers match on.
    /// </summary>
    public class WalkMatchAttribute : Attribute
    {
    }
}
