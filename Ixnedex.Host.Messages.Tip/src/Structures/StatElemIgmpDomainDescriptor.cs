/*
 * Describes the StatElemIgmpDomain structure to the message framework: fixed names and
 * description, the Statistics category, no length-field info, and a single field. The framework
 * reads or writes that field through ElementFieldDescriptor, which takes the structure instance as
 * an untyped object and checks its type before touching Element.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Utility;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  #region Descriptor

    internal sealed class StatElemIgmpDomainDescriptor : StructureDescriptor<StatElemIgmpDomain>
  {
    /// <summary>
    /// A short name for the structure
    /// </summary>
    public override string ShortName
    {
      get { return "StatElemIgmpDomain"; }
    }

    /// <summary>
    /// A long name for the structure
    /// </summary>
    public override string LongName
    {
      get { return "Stat Elem IGMP Domain"; }
    }

    /// <summary>
    /// A description of the structure
    /// </summary>
    public override string Description
    {
      get { return @"Uniquely identifies a statistic in the group 'IgmpDomain'"; }
    }

    /// <summary>
    /// The structure's category
    /// </summary>
    public override ICategory Category
    {
      get { return Categories.Statistics; }
    }


    public override ILengthFieldInfo LengthFieldInfo
    {
      get { return null; }
    }

    /// <summary>
    /// Retrieve all the fields
    /// </summary>
    /// <returns>List of the field descriptors</returns>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // A new one-entry array is built on each call, so the field list holds only Element.
      return new IFieldDescriptor[]
				{
					new ElementFieldDescriptor(),
        
        
				};
    }


		#region Field Descriptors

		#region Fields

		#region Element

		/// <summary>
		/// Gives typed get and set access to Element on a parent passed in as object.
		/// </summary>
		private class ElementFieldDescriptor : FieldDescriptor<StatIgmpDomain>
		{
			public override string ShortName
			{ get { return "Element"; } }
			public override string LongName
			{ get { return "Element"; } }
			public override string Description
      { get { return @"Statistic element"; } }

			public override StatIgmpDomain GetValue(object parent)
			{
				// A null parent is rejected first with ArgumentNullException, before the type
				// check runs.
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemIgmpDomain).IsAssignableFrom(parent.GetType()))
				{
					// The parent's type passed the IsAssignableFrom test, so this cast cannot
					// fail.
					return ((StatElemIgmpDomain)parent).Element;
				}
				else
				{
					// Any other parent type, such as another statistic group's structure, raises
					// ArgumentException.
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Uses the same null and type checks as GetValue before assigning Element.
			/// </summary>
			public override void SetValue(object parent, StatIgmpDomain value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(StatElemIgmpDomain).IsAssignableFrom(parent.GetType()))
				{
					((StatElemIgmpDomain)parent).Element = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		#endregion //Element

		#endregion

		#endregion

	}
	
	#endregion //Descriptor

}
