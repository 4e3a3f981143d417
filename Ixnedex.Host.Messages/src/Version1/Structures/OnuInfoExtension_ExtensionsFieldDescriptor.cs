using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures

{
	#region Field Description

	/// <summary>
	/// Field descriptor for the 'Extensions' field in the 'OnuInfoExtension' structure
	/// </summary>
	internal class OnuInfoExtension_ExtensionsFieldDescriptor : FieldDescriptor<OnuInfoExtensionType, OnuInfoExtension>
	{
		/// <summary>
		/// Construct a new <see cref="OnuInfoExtension_ExtensionsFieldDescriptor"/>
		/// </summary>
		public OnuInfoExtension_ExtensionsFieldDescriptor() :
			base("Extensions", "Extensions", "The directive that chooses which extensions to apply")
		{
		}

		/// <summary>
		/// Get the value of the 'Extensions' field from an instance of <see cref="OnuInfoExtension"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="OnuInfoExtension"/> to query</param>
		/// <returns>The 'Extensions' field value</returns>
		public override OnuInfoExtensionType GetValue(OnuInfoExtension parent)
		{
			// Returns the value held by the parent; no copy is made, so changes to a
			// reference-type value show up in the parent.
			return parent.Extensions;
		}

		/// <summary>
		/// Set the value of the 'Extensions' field in an instance of <see cref="OnuInfoExtension"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="OnuInfoExtension"/> to modify</param>
		/// <param name="value">The new value for the 'Extensions' field</param>
		public override void SetValue(OnuInfoExtension parent, OnuInfoExtensionType value)
		{
            // Goes through the property setter, so any change notification or null check the
            // property has still applies.
            parent.Extensions = value;
		}
	}

	#endregion
}
