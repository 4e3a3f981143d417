using System;
using System.Linq.Expressions;

namespace Ixnedex.Host.Messages
{
    /// <summary>
    /// A copy that keeps its own type; the non-generic Clone stays for callers that hold an object.
    /// </summary>
    internal interface ICloneable<T> : ICloneable
    {
        new T Clone();
    }

    /// <summary>
    /// Contract name under which descriptor classes are exported for composition.
    /// </summary>
    internal interface IDescriptorFactory
    {
    }

    /// <summary>
    /// Contract name under which structure classes are exported for composition.
    /// </summary>
    internal interface Structure
    {
    }

    /// <summary>
    /// The role of a message field in the wire layout.
    /// </summary>
    internal enum MessageFieldType
    {
        Normal,
        List,
        ListCount,
    }

    /// <summary>
    /// Names a message field and its role in the wire layout.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    internal class MessageFieldAttribute : Attribute
    {
        public MessageFieldAttribute(MessageFieldType fieldType, string name)
        {
            FieldType = fieldType;
            Name = name;
        }

        public MessageFieldType FieldType { get; private set; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// The persistent utility groups that utility classes and fields are filed under.
    /// </summary>
    internal enum OltLowLevelUpgradeUtilityType
    {
        UniversalScratchPadAreaUtil,
    }

    /// <summary>
    /// Names a property from a lambda that reads it, e.g. GetPropertyName(() => this.Count) gives
    /// "Count", so change notifications follow a rename of the property.
    /// </summary>
    internal static class PropertyNameMacros
    {
        public static string GetPropertyName<T>(Expression<Func<T>> property)
        {
            MemberExpression member = property.Body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression does not read a property", "property");
            return member.Member.Name;
        }
    }
}
