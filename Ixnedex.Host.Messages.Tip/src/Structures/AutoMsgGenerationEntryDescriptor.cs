using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines all message fields and their types that make up a Tip.Structures.AutoMsgGenerationEntry
	/// </summary>
	internal sealed class AutoMsgGenerationEntryDescriptor : StructureDescriptor<AutoMsgGenerationEntry>
	{
		/// <summary>
		/// Access the ShortName of the AutoMsgGenerationEntry
		/// </summary>
		public override string ShortName
		{
			get { return "AutoMsgGenerationEntry"; }
		}
		/// <summary>
		/// Access the LongName of the AutoMsgGenerationEntry
		/// </summary>
		public override string LongName
		{
			get { return "Auto Msg Generation Entry"; }
		}
		/// <summary>
		/// Access the Description of the AutoMsgGenerationEntry
		/// </summary>
		public override string Description
		{
			get { return "Options for whether or not the OLT should generate a single autonomous message"; }
		}
		/// <summary>
		/// Access the Category of the AutoMsgGenerationEntry
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.OltManagement; }
		}
		/// <summary>
		/// Access the LengthFieldInfo
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			// Null means the structure carries no length field of its own.
			get { return null; }
		}
		/// <summary>
		/// Enumerate all fields belonging to the AutoMsgGenerationEntry
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order here is the order tools walk the structure, MessageID first and then
			// Generate.
			return new IFieldDescriptor[]{
				new MessageIDFieldDescriptor(),
				new GenerateFieldDescriptor()
			};
		}
		private class MessageIDFieldDescriptor : FieldDescriptor<ushort>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "MessageID"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "Message I D"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "The message ID of the autonomous message"; }
					}
					/// <summary>
					/// GetValue from an AutoMsgGenerationEntryparent assumed to be a AutoMsgGenerationEntry
					/// </summary>
					public override ushort GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// The null check above already ran, so only the type test matters here;
						// subclasses of the structure are accepted too.
						if(parent != null && typeof(AutoMsgGenerationEntry).IsAssignableFrom(parent.GetType()))
						{
							return ((AutoMsgGenerationEntry)parent).MessageID;
						}
						// Reached for any parent that is not an AutoMsgGenerationEntry, so a
						// descriptor can never be applied to the wrong structure type.
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on AutoMsgGenerationEntryparent assumed to be a AutoMsgGenerationEntry
					/// </summary>
					public override void SetValue(object parent, ushort value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Same type rule as GetValue: a wrong parent type throws rather than being
						// ignored.
						if(parent != null && typeof(AutoMsgGenerationEntry).IsAssignableFrom(parent.GetType()))
						{
							((AutoMsgGenerationEntry)parent).MessageID = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
		/// <summary>
		/// Exposes the flag as a bool; each entry covers a single autonomous message identified by
		/// MessageID.
		/// </summary>
		private class GenerateFieldDescriptor : FieldDescriptor<bool>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "Generate"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "Generate"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "Whether or not to generate the message"; }
					}
					/// <summary>
					/// GetValue from an AutoMsgGenerationEntryparent assumed to be a AutoMsgGenerationEntry
					/// </summary>
					public override bool GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Only the type test decides the outcome; a parent of another type falls
						// through to the ArgumentException.
						if(parent != null && typeof(AutoMsgGenerationEntry).IsAssignableFrom(parent.GetType()))
						{
							return ((AutoMsgGenerationEntry)parent).Generate;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on AutoMsgGenerationEntryparent assumed to be a AutoMsgGenerationEntry
					/// </summary>
					public override void SetValue(object parent, bool value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Any parent not assignable to AutoMsgGenerationEntry leaves the value
						// unset and throws.
						if(parent != null && typeof(AutoMsgGenerationEntry).IsAssignableFrom(parent.GetType()))
						{
							((AutoMsgGenerationEntry)parent).Generate = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
	}// end of AutoMsgGenerationEntryDescriptor class
}// end of Tip.Structures namespace
