/*
 * Describes the TekObjectContextBase family to the message framework. An object type classifier
 * and a length byte are common fields, and the classifier value picks which concrete context type
 * is built. Values without an entry fall back to TekObjectContextUnknown. A nested
 * ILengthFieldInfo points the framework at the length field, and both field descriptors read
 * straight from the parent instance.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Oam.Structures
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekObjectContextBaseDescriptor : ClassifiedStructureDescriptor<TekObjectContextBase, TekObjectType>
		{
			public TekObjectContextBaseDescriptor() : base(shortName: "TekObjectContextBase", longName: "Tek Object Context Base",
				description: "", category: Categories.Misc, lengthFieldInfo: new TekObjectContextBaseLengthFieldInfo(),
				classifierField: new TekObjectContextBase_ObjectTypeFieldDescriptor())
			{ }

			public override IEnumerable<IFieldDescriptor> GetCommonFields()
			{
				return new IFieldDescriptor[]
				{
					new TekObjectContextBase_ObjectTypeFieldDescriptor(),
					new TekObjectContextBase_LengthFieldDescriptor(),
				};
			}

			public override IEnumerable<SubStructureDescriptor<TekObjectType>> GetSubStructures()
			{
				return new SubStructureDescriptor<TekObjectType>[]
				{
					new SubStructureDescriptor<TekObjectType>(target: typeof(TekObjectContextUnknown)), //Default classification

					new SubStructureDescriptor<TekObjectType>(target: typeof(TekObjectContextLogicalLink),
						classifierValue: unchecked((TekObjectType)0x0001)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(TekObjectContextPort),
						classifierValue: unchecked((TekObjectType)0x0003)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(TekObjectContextAllQueues),
						classifierValue: unchecked((TekObjectType)0x0004)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(BeltaraObjectContextNetworkSidePon),
						classifierValue: unchecked((TekObjectType)0x0005)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(BeltaraObjectContextUserSidePon),
						classifierValue: unchecked((TekObjectType)0x0006)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(BeltaraObjectContextBridge),
						classifierValue: unchecked((TekObjectType)0x0082)),

					new SubStructureDescriptor<TekObjectType>(target: typeof(BeltaraObjectContextBridgePort),
						classifierValue: unchecked((TekObjectType)0x0083)),

				};
			}
			#region Length
			/// <summary>
			/// Names the Length field as the structure's length field, with an Add of 0 and the
			/// ZeroRequired option.
			/// </summary>
			private class TekObjectContextBaseLengthFieldInfo : ILengthFieldInfo
			{
				public IFieldDescriptor Field
				{
					get
					{
						// A new descriptor instance is returned on every read.
						return new TekObjectContextBase_LengthFieldDescriptor();
					}
				}

				public int Add
				{
					get
					{
						return 0;
					}
				}

				public LengthFieldOptions Options
				{
					get
					{
						return LengthFieldOptions.ZeroRequired;
					}
				}

				public IList<byte> GetUnparsedBytes(object parent)
				{
					// Casts the parent, so passing any object that is not a TekObjectContextBase
					// throws InvalidCastException.
					return ((TekObjectContextBase)parent).GetUnparsedBytes();
				}
			}
			#endregion
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		/// <summary>
		/// ObjectType is listed among the common fields and also serves as the classifier field
		/// passed to the base descriptor.
		/// </summary>
		internal class TekObjectContextBase_ObjectTypeFieldDescriptor : FieldDescriptor<TekObjectType, TekObjectContextBase>
		{
			public TekObjectContextBase_ObjectTypeFieldDescriptor() : base(shortName: "ObjectType", longName: "Object Type")
			{ }

			public override TekObjectType GetValue(TekObjectContextBase parent)
			{
				return parent.ObjectType;
			}

			public override void SetValue(TekObjectContextBase parent, TekObjectType value)
			{
				parent.ObjectType = value;
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekObjectContextBase_LengthFieldDescriptor : FieldDescriptor<byte, TekObjectContextBase>
		{
			public TekObjectContextBase_LengthFieldDescriptor() : base(shortName: "Length", longName: "Length")
			{ }

			/// <summary>
			/// Length has no SetValue override and reports CanSetValue as false, so the framework
			/// can only read it.
			/// </summary>
			public override bool CanSetValue
			{
				get
				{
					return false;
				}
			}

			public override byte GetValue(TekObjectContextBase parent)
			{
				return parent.Length;
			}
		}
	}
}
