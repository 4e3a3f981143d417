/*
 * Describes the LUE data-port write message (0x14D) to the message framework. It names the request
 * and response types and gives display names and a category for the message and for each field.
 * Each nested field descriptor reads or writes one property on a SetLueDpWriteRequest or
 * SetLueDpWriteResponse passed in as an untyped parent. Table, Ram and Addr are the ID fields,
 * carried by both the request and the response; ToWrite exists only on the request. The field
 * lists list descriptors in the same order SetLueDpWriteRequest.Pack writes the values. Every list
 * call builds new descriptor objects, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	sealed class SetLueDpWriteDescriptor : MessageDescriptor
	{
		#region Descriptors
		/// <summary>
		/// Gives access to the Table selector, which both message types carry and which the
		/// request's SendResult checks against the response.
		/// </summary>
		private class TableIDFieldDescriptor : FieldDescriptor<LueDataPortTableSel>
		{
			#region IFieldDescriptor Members

			public override String ShortName
			{
				get
				{
                    return "Table";
				}
			}

			public override String LongName
			{
			    get
			    {
			        return "Table";
			    }
			}

            public override String Description
			{
				get
				{
                    return "LUE table to write to";
				}
			}
            /// <summary>
            /// Tries the request type first and then the response type. A null parent raises
            /// ArgumentNullException, and any other type raises ArgumentException rather than
            /// returning a default value.
            /// </summary>
            public override LueDataPortTableSel GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
                if (parent is SetLueDpWriteRequest)
                {
                    return ((SetLueDpWriteRequest)parent).Table;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    return ((SetLueDpWriteResponse)parent).Table;
                }
					throw new ArgumentException("parent was not of correct type for this field");

			}

            /// <summary>
            /// Uses the same type dispatch as GetValue and returns at once after the assignment, so
            /// a parent that is a request never reaches the response check.
            /// </summary>
            public override void SetValue(object parent, LueDataPortTableSel value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
                if (parent is SetLueDpWriteRequest)
                {
                    ((SetLueDpWriteRequest)parent).Table = value;
                    return;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    ((SetLueDpWriteResponse)parent).Table = value;
                    return;
                }
					throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion
		}

        /// <summary>
        /// Same pattern as the Table descriptor, for the LueRamNum value; both message types carry
        /// it.
        /// </summary>
        private class RamIDFieldDescriptor : FieldDescriptor<LueRamNum>
        {
            #region IFieldDescriptor Members

            public override String ShortName
            {
                get
                {
                    return "Ram";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Ram";
                }
            }

            public override String Description
            {
                get
                {
                    return "LUE RAM to write to";
                }
            }
            /// <summary>
            /// A null parent raises ArgumentNullException; a parent of neither message type raises
            /// ArgumentException.
            /// </summary>
            public override LueRamNum GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    return ((SetLueDpWriteRequest)parent).Ram;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    return ((SetLueDpWriteResponse)parent).Ram;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            public override void SetValue(object parent, LueRamNum value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    ((SetLueDpWriteRequest)parent).Ram = value;
                    return;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    ((SetLueDpWriteResponse)parent).Ram = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }

        /// <summary>
        /// Same pattern again for the 16-bit address, which the request and response both carry.
        /// </summary>
        private class AddrIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            #region IFieldDescriptor Members

            public override String ShortName
            {
                get
                {
                    return "Addr";
                }
            }

            public override String LongName
            {
                get
                {
                    return "Addr";
                }
            }

            public override String Description
            {
                get
                {
                    return "Address to write to";
                }
            }
            /// <summary>
            /// A value read from a response is the address the device echoed back, which the
            /// request's SendResult compares with the address sent.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    return ((SetLueDpWriteRequest)parent).Addr;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    return ((SetLueDpWriteResponse)parent).Addr;
                }
                throw new ArgumentException("parent was not of correct type for this field");

            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    ((SetLueDpWriteRequest)parent).Addr = value;
                    return;
                }
                if (parent is SetLueDpWriteResponse)
                {
                    ((SetLueDpWriteResponse)parent).Addr = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #endregion
        }

        /// <summary>
        /// Handles only the request's data list. The response has no such field, so this descriptor
        /// is left out of GetResponseFields.
        /// </summary>
        private class ToWriteRequestFieldDescriptor : FieldDescriptor<BoundedList<UInt32>>
        {
            #region IFieldDescriptor Members

            public override String ShortName
            {
                get
                {
                    return "ToWrite";
                }
            }

            public override String LongName
            {
                get
                {
                    return "To Write";
                }
            }

            public override String Description
            {
                get
                {
                    return "Data to write";
                }
            }
            /// <summary>
            /// The bounds 4 and 4 match the BoundedList&lt;UInt32&gt;(4, 4) that the request
            /// constructor creates. The list therefore always has exactly four words, which is
            /// sixteen bytes on the wire.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<UInt32>(
                     4, 4
                     , null, null);
            }

            /// <summary>
            /// Only a SetLueDpWriteRequest is accepted; a SetLueDpWriteResponse falls through to
            /// the ArgumentException.
            /// </summary>
            public override BoundedList<UInt32> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    return ((SetLueDpWriteRequest)parent).ToWrite;
                }
                    throw new ArgumentException("parent was not of correct type for this field");

            }

            /// <summary>
            /// The request's ToWrite setter rejects null and any list whose minimum or maximum
            /// entry count differs from 4, so a value built with other bounds throws there, not
            /// here.
            /// </summary>
            public override void SetValue(object parent, BoundedList<UInt32> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent is SetLueDpWriteRequest)
                {
                    ((SetLueDpWriteRequest)parent).ToWrite = value;
                    return;
                }
					throw new ArgumentException("parent was not of correct type for this field");
			}
			#endregion
		}
		#endregion

		#region MessageDescriptor overrides
		public override System.Type RequestType
		{
			get
			{
                return typeof(SetLueDpWriteRequest);
			}
		}

        public override System.Type ResponseType
		{
			get
			{
                return typeof(SetLueDpWriteResponse);
			}
		}

        /// <summary>
        /// Must equal the MessageID that SetLueDpWriteRequest and SetLueDpWriteResponse each
        /// return, 0x14D.
        /// </summary>
        public override UInt16 MessageID
		{
			get
			{
                return 0x14D; //333 decimal
			}
		}

        public override String ShortName
		{
			get
			{
                return "SetLueDpWrite";
			}
		}

        public override String LongName
		{
		    get
		    {
                return "Set Lue Dp Write";
		    }
		}

        public override String Description
		{
			get
			{
                return "Write to an LUE data port";
			}
		}

        public override ICategory Category
		{
			get
			{
				return Categories.Developer;
			}
		}

		public override MessageOptions Options
		{
			get
			{
                return MessageOptions.Select;
			}
		}

		/// <summary>
		/// An enumerable of the IdFields for this message.
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// These three fields are the ones the request's SendResult compares between request
			// and response, raising IDFieldMismatchException on any difference.
			return new IFieldDescriptor[] 
			{
                new TableIDFieldDescriptor()
                , new RamIDFieldDescriptor()
                , new AddrIDFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The four descriptors cover every value of the request: Table, Ram, Addr and then
			// ToWrite.
			IFieldDescriptor[] result = new IFieldDescriptor[] 
			{
                new TableIDFieldDescriptor()
                , new RamIDFieldDescriptor()
                , new AddrIDFieldDescriptor()
                , new ToWriteRequestFieldDescriptor()
			};
			return result;
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
            // Lists the fields in the order the request packs them: one byte for Table, one byte
            // for Ram, two bytes for Addr and four UInt32 words.
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new TableIDFieldDescriptor()
                , new RamIDFieldDescriptor()
                , new AddrIDFieldDescriptor()
                , new ToWriteRequestFieldDescriptor()
            };
            return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
            // Leaves out ToWrite, because the response carries only the three echoed ID fields
            // (four bytes).
            IFieldDescriptor[] fields = new IFieldDescriptor[] {
                new TableIDFieldDescriptor()
                , new RamIDFieldDescriptor()
                , new AddrIDFieldDescriptor()
            };
            return fields;
		}

        public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
                // Returns a new empty array, so the message offers no request conversions.
                return new IMessageConverter[] {
                };
			}
		}

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Also a new empty array: no response conversions are offered.
                return new IMessageConverter[] {
                };
            }
        }
		#endregion
	}
}
