/*
 * Marks a field with the PackAttributes value given at construction and exposes it read-only
 * through PackAttribute.
 */
using System;

namespace Utilities
{
	[AttributeUsage(AttributeTargets.Field)]
	public class MessageFieldAttribute : Attribute
	{
		private PackAttributes packAttrs;

		public PackAttributes PackAttribute
		{
			get
			{
				return packAttrs;
			}
		}

		public MessageFieldAttribute(PackAttributes packAttrs)
		{
			this.packAttrs = packAttrs;
		}
	}
}
