/*
 * Describes OnuLoopDetectParam to the message framework under the Rstp category. It publishes its
 * names, a description and six field accessors. GetFields returns the accessors in the same order
 * OnuLoopDetectParam.Pack writes the members: Enabled, Interval, BlockTime, BlockCapable,
 * SendCapable and OltMacCapable. Every accessor follows one pattern. It rejects a null parent with
 * ArgumentNullException, rejects any parent that is not an OnuLoopDetectParam with
 * ArgumentException, and otherwise casts and forwards to a single property. Because the accessors
 * hold no state, creating them again on each GetFields call is harmless.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal sealed class OnuLoopDetectParamDescriptor : StructureDescriptor<OnuLoopDetectParam>
	{
		#region StructureDescriptor<OnuLoopDetectParam> Members

		public override string ShortName
		{
			get { return "OnuLoopDetectParam"; }
		}

		public override string LongName
		{
			get { return "ONU Loop Detect Param"; }
		}

		public override string Description
		{
			get { return "ONU loop detect parameters"; }
		}

		public override ICategory Category
		{
			get { return Categories.Rstp; }
		}

		/// <summary>
		/// The getter returns null, so no length field information is supplied for this structure.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		/// <summary>
		/// New accessor instances are created on every call. Their order matches the byte order
		/// used by Pack and Unpack, so keep the two in step when adding or moving a field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new EnabledFieldDescriptor(),
				new IntervalFieldDescriptor(),
				new BlockTimeFieldDescriptor(),
				new BlockCapableFieldDescriptor(),
                new SendCapableFieldDescriptor(),
				new OltMacCapableFieldDescriptor()
			};
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Gives typed access to the Enabled flag, which Pack writes as the first byte.
		/// </summary>
		private sealed class EnabledFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region FieldDescriptor<Boolean> Members

			public override string ShortName
			{
				get { return "Enabled"; }
			}

			public override string LongName
			{
				get { return "Enabled"; }
			}

			public override string Description
			{
				get { return "Whether or not the loop detect feature is enabled"; }
			}

			/// <summary>
			/// The null check comes first, so a null parent produces ArgumentNullException rather
			/// than the type-mismatch ArgumentException.
			/// </summary>
			public override Boolean GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLoopDetectParam)parent).Enabled;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Runs the same two checks as GetValue before the property is written, so a rejected
			/// call leaves the parent unchanged.
			/// </summary>
			public override void SetValue(Object parent, Boolean value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					((OnuLoopDetectParam)parent).Enabled = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// Gives typed access to Interval, the second byte of the packed form.
		/// </summary>
		private sealed class IntervalFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor<byte> Members

			public override string ShortName
			{
				get { return "Interval"; }
			}

			public override string LongName
			{
				get { return "Interval"; }
			}

			public override string Description
			{
				get { return "The sending interval of hello packets in seconds"; }
			}

			/// <summary>
			/// Returns the stored byte unchanged. Any value from 0 to 255 can come back.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLoopDetectParam)parent).Interval;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores any byte value. No range is checked in this accessor or in the property it
			/// calls.
			/// </summary>
			public override void SetValue(Object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					((OnuLoopDetectParam)parent).Interval = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// Gives typed access to BlockTime, the third byte of the packed form.
		/// </summary>
		private sealed class BlockTimeFieldDescriptor : FieldDescriptor<byte>
		{
			#region FieldDescriptor<byte> Members

			public override string ShortName
			{
				get { return "BlockTime"; }
			}

			public override string LongName
			{
				get { return "Block Time"; }
			}

			public override string Description
			{
				get { return "The block time of looped ports in seconds"; }
			}

			/// <summary>
			/// Returns BlockTime after the usual null and type checks.
			/// </summary>
			public override byte GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLoopDetectParam)parent).BlockTime;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Stores any byte from 0 to 255 as given.
			/// </summary>
			public override void SetValue(Object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					((OnuLoopDetectParam)parent).BlockTime = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		/// <summary>
		/// Gives typed access to the BlockCapable flag, the fourth byte of the packed form.
		/// </summary>
		private sealed class BlockCapableFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region FieldDescriptor<Boolean> Members

			public override string ShortName
			{
				get { return "BlockCapable"; }
			}

			public override string LongName
			{
				get { return "Block Capable"; }
			}

			public override string Description
			{
				get { return "Velbenex parameter -- block capable"; }
			}

			/// <summary>
			/// Returns BlockCapable after the same null and type checks as the other accessors.
			/// </summary>
			public override Boolean GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLoopDetectParam)parent).BlockCapable;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Writes BlockCapable only after the same checks pass.
			/// </summary>
			public override void SetValue(Object parent, Boolean value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					((OnuLoopDetectParam)parent).BlockCapable = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

        /// <summary>
        /// Gives typed access to the SendCapable flag, the fifth byte of the packed form.
        /// </summary>
        private sealed class SendCapableFieldDescriptor : FieldDescriptor<Boolean>
        {
            #region FieldDescriptor<Boolean> Members

            public override string ShortName
            {
                get { return "SendCapable"; }
            }

            public override string LongName
            {
                get { return "Send Capable"; }
            }

            public override string Description
            {
                get { return "Velbenex parameter -- send capable"; }
            }

            /// <summary>
            /// Returns SendCapable after confirming the parent is a non-null OnuLoopDetectParam.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
                {
                    return ((OnuLoopDetectParam)parent).SendCapable;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes SendCapable only when the parent passes both checks. Otherwise it throws
            /// without touching the parent.
            /// </summary>
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
                {
                    ((OnuLoopDetectParam)parent).SendCapable = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
		
		/// <summary>
		/// Gives typed access to the OltMacCapable flag, the sixth and last byte of the packed
		/// form.
		/// </summary>
		private sealed class OltMacCapableFieldDescriptor : FieldDescriptor<Boolean>
		{
			#region FieldDescriptor<Boolean> Members

			public override string ShortName
			{
				get { return "OltMacCapable"; }
			}

			public override string LongName
			{
				get { return "OLT MAC Capable"; }
			}

			public override string Description
			{
				get { return "Velbenex parameter -- OLT MAC capable"; }
			}

			/// <summary>
			/// Returns OltMacCapable after the null and type checks.
			/// </summary>
			public override Boolean GetValue(Object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					return ((OnuLoopDetectParam)parent).OltMacCapable;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Writes OltMacCapable under the same checks. A wrong parent type throws
			/// ArgumentException.
			/// </summary>
			public override void SetValue(Object parent, Boolean value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if (parent != null && typeof(OnuLoopDetectParam).IsAssignableFrom(parent.GetType()))
				{
					((OnuLoopDetectParam)parent).OltMacCapable = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			#endregion
		}

		#endregion
	}
}
