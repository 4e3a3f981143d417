using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

using FieldsAndPropertiesDict = System.Collections.Generic.Dictionary<Ixnedex.Host.MessageFramework.IFieldDescriptor, System.Collections.Generic.IEnumerable<System.ComponentModel.PropertyDescriptor>>;


namespace Ixnedex.Host.Messages.Tip 
{
	#region Primitive Classes

		/// <summary>
		/// Request/command
		/// </summary>
		public class GetPppoeEntriesLegacyRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetPppoeEntriesLegacyRequest>
		{
			#region Member Declarations

            private MacAddress   oltLink;

			#endregion
		
			#region Constructors

            /// <summary>
			/// Creates default instance of GetPppoeEntriesLegacyRequest
			/// </summary>
			public GetPppoeEntriesLegacyRequest()
			{
                oltLink = new MacAddress();
			}

            /// <summary>
			/// Creates instance of GetPppoeEntriesLegacyRequest specifying field values
			/// </summary>
			public GetPppoeEntriesLegacyRequest(MacAddress oltLink) : this()
			{
                 OltLink = oltLink;

			}
			#endregion

			#region Properties

			/// <summary>
			/// (Identification Field) Target OLT link (null/0 for all entries)
			/// </summary>
            [Description("(Identification Field) Target OLT link (null/0 for all entries)")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=0)]
            public  MacAddress OltLink
            {
                get { return oltLink; }
                set
                {
                    // An unchanged value returns before the null check, so no change event is
                    // raised for it. Only a real change notifies listeners.
                    if (value == OltLink) return;
                    if (value == null) throw new ArgumentNullException();
                    oltLink = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
                }
            }
			#endregion

			#region IMessagePart Members

            /// <summary>
            /// The request and the response share message ID 256. The descriptor registers the same
            /// ID, so all three must change together.
            /// </summary>
            ushort IMessagePart.MessageID { get { return unchecked((ushort)(256 )); } }

		    #endregion

			#region Send Methods
			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
			{
				// A new empty response is passed in for the device layer to unpack into. Each call
				// gets a fresh instance, so results from earlier sends are never overwritten.
				return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse()));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt)
			{
				var res = TrySend(olt); res.ThrowErrorExceptions(); return res;
			}

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
			{
				return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse(), timeout));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
			{
				var res = TrySend(olt, timeout); res.ThrowErrorExceptions(); return res;
			}

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
			{
				return new SendResult(olt.Send(this, new GetPppoeEntriesLegacyResponse(), timeoutMs));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
			{
				var res = TrySend(olt, timeoutMs); res.ThrowErrorExceptions(); return res;
			}

		    #endregion

			#region IEquatable Implementation
            
			public bool Equals(GetPppoeEntriesLegacyRequest other)
            {
                if ((object)other == null) return false;

				return OltLink.Equals(other.OltLink);
			}
		    #endregion

			#region IPackable Members
            /// <summary>
            /// The only field is the 6-byte link address, so the request is always a fixed 6 bytes
            /// on the wire.
            /// </summary>
            public override void Pack(BinaryWriter writer)
            {
                OltLink.Pack(writer);

            }

            public override void Unpack(BinaryReader reader)
            {
                
                try
                {
                    OltLink.Unpack(reader);
                }
                catch (Exception)
                {
                    // Any failure while reading the link is reported under the "OltLink" path, and
                    // the original exception is not kept.
                    throw new MessageUnpackException("OltLink");
                }

            }

            /// <summary>
            /// Gets length in bytes of object as it would be transmitted
            /// </summary>
            public virtual int GetByteLength()
            {
                // Fixed or maximum length
                int len = 0;
                // The fixed 6 bytes of the link address. This matches what Pack writes.
                len += 6;
                return len;
            }

            public GetPppoeEntriesLegacyRequest Clone()
            {
                var ret = new GetPppoeEntriesLegacyRequest();
                // The link is cloned so that changing the copy's address leaves this request
                // unchanged. The property setter still raises its change event on the new
                // instance.
                ret.OltLink = OltLink.Clone();
				return ret;

            }

            object ICloneable.Clone() { return Clone(); }

            #endregion

            #region SendResult Class
            /// <summary>
            /// Result of a GetPppoeEntriesLegacy API call
            /// </summary>
            public class SendResult : SendMessageResponse
            {
                internal SendResult(SendMessageResponse result) : base(result)
                {
                    // The request is checked on success even when called from TrySend. A reply for
                    // a different link therefore throws IDFieldMismatchException instead of being
                    // returned as a failed result. The OltLink identification field must come back
                    // unchanged.
                    if (IsSuccess && !Request.OltLink.Equals(Response.OltLink)) throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}",
                        Request.OltLink, Response.OltLink));
                }

                /// <summary>
                /// Original request used in API call
                /// </summary>
                public new GetPppoeEntriesLegacyRequest Request { get { return (GetPppoeEntriesLegacyRequest)base.Request; } }

                /// <summary>
                /// Response received. Only valid if IsSuccess is True.
                /// </summary>
                public new GetPppoeEntriesLegacyResponse Response { get { return (GetPppoeEntriesLegacyResponse)base.Response; } }
            }
            #endregion


		}
		
		/// <summary>
		/// Response/notify
		/// </summary>
		public class GetPppoeEntriesLegacyResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetPppoeEntriesLegacyResponse>
		{
			#region Member Declarations

            private MacAddress   oltLink;
            /// <summary>
            /// There is no count on the wire. The list length comes entirely from how many entries
            /// fit in the remaining bytes; see Unpack.
            /// </summary>
            private BoundedList<OltLegacyPppoeEntry>   entries;

			#endregion
		
			#region Constructors

            /// <summary>
			/// Creates default instance of GetPppoeEntriesLegacyResponse
			/// </summary>
			public GetPppoeEntriesLegacyResponse()
			{
                oltLink = new MacAddress();
                entries = new BoundedList<OltLegacyPppoeEntry>();
			}

			#endregion

			#region Properties

			/// <summary>
			/// (Identification Field) Target OLT link (null/0 for all entries)
			/// </summary>
            [Description("(Identification Field) Target OLT link (null/0 for all entries)")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=0)]
            public  MacAddress OltLink
            {
                get { return oltLink; }
                set
                {
                    if (value == OltLink) return;
                    if (value == null) throw new ArgumentNullException();
                    oltLink = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
                }
            }
			/// <summary>
			/// PPPoE entries
			/// </summary>
            [Description("PPPoE entries")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=1)]
            public  BoundedList<OltLegacyPppoeEntry>  Entries
            {
                get { return entries; }
                set
                {
                    if (value == Entries) return;
                    if (value == null) throw new ArgumentNullException();
                    // A replacement list must carry the same Minimum/MaximumEntries bounds as the
                    // current one. Otherwise the setter throws, which keeps the list limits fixed
                    // for this message.
                    if (value.MinimumEntries != entries.MinimumEntries || 
                        value.MaximumEntries != entries.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    entries = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
                }
            }
			#endregion

			#region IMessagePart Members

            /// <summary>
            /// This must stay equal to the request's ID, 256.
            /// </summary>
            ushort IMessagePart.MessageID { get { return unchecked((ushort)(256 )); } }

		    #endregion

			#region IEquatable Implementation
            
			public bool Equals(GetPppoeEntriesLegacyResponse other)
            {
                if ((object)other == null) return false;

				// Entries are compared element by element with EntriesEqual, not by list
				// reference.
				return OltLink.Equals(other.OltLink) &&
					Entries.EntriesEqual(other.Entries);
			}
		    #endregion

			#region IPackable Members
            public override void Pack(BinaryWriter writer)
            {
                OltLink.Pack(writer);
                // Entries are written back to back after the 6-byte link, with no count or
                // terminator. The reader relies on the end of the stream to know where they stop.
                for (int i = 0; i < Entries.Count; ++i)
                    Entries[i].Pack(writer);

            }

            public override void Unpack(BinaryReader reader)
            {
                
                try
                {
                    OltLink.Unpack(reader);
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("OltLink");
                }
                try
                {
                    // The list is cleared first, so unpacking into a reused instance replaces the
                    // old entries instead of appending to them.
                    Entries.Clear();
                    // Entries are read until the stream ends, so Entries must stay the last field
                    // and the stream must hold exactly this message. An empty remainder gives an
                    // empty list. A trailing partial entry makes item.Unpack fail.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var item = new OltLegacyPppoeEntry();
                        item.Unpack(reader);
                        Entries.Add(item);
                    }
                }
                catch (MessageUnpackException e)
                {
                    // Only MessageUnpackException is rewrapped, adding "Entries" in front of the
                    // inner failure path. Other exception types from item.Unpack pass through
                    // unchanged.
                    throw new MessageUnpackException("Entries", e.FailurePath);
                }

            }

            /// <summary>
            /// Gets length in bytes of object as it would be transmitted
            /// </summary>
            public virtual int GetByteLength()
            {
                // Fixed or maximum length
                int len = 0;
                len += 6;
                // Each entry takes 10 bytes. For example, 3 entries give 6 + 30 = 36 bytes.
                len += 10 * Entries.Count;
                return len;
            }

            public GetPppoeEntriesLegacyResponse Clone()
            {
                var ret = new GetPppoeEntriesLegacyResponse();
                ret.OltLink = OltLink.Clone();
                // Assigning through the setter requires the cloned list to keep the same bounds,
                // or the setter throws.
                ret.Entries = Entries.Clone();
				return ret;

            }

            object ICloneable.Clone() { return Clone(); }

            #endregion
		}

		
        internal class GetPppoeEntriesLegacyDescriptor : MessageDescriptor
        {
            public GetPppoeEntriesLegacyDescriptor()
                : base(typeof(GetPppoeEntriesLegacyRequest), typeof(GetPppoeEntriesLegacyResponse), 
                     256, 
                     "GetPppoeEntriesLegacy",
                     "Get PPPoE Entries (Legacy)",
                     "Get OLT PPPoE entries", Categories.Pppoe)
            {
            }

            public override IEnumerable<IMessageConverter> RequestConverters
            {
                get
                {
                    // There are no request or response converters, so this message is handled only
                    // in its own format.
                    return new IMessageConverter[] { };
                }
            }

            public override IEnumerable<IMessageConverter> ResponseConverters
            {
                get
                {
                    return new IMessageConverter[] { };                }
            }
            
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                return new IFieldDescriptor[] { new GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor(), new GetPppoeEntriesLegacy_Response_EntriesFieldDescriptor() };
            }

            public override IEnumerable<IFieldDescriptor> GetIDFields()
            {
                // OltLink is the only identification field. SendResult checks it after a
                // successful send.
                return new IFieldDescriptor[] { new GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor() };
            }

            public override IEnumerable<IFieldDescriptor> GetRequestFields()
            {
                return new IFieldDescriptor[] { new GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor() };
            }

            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                // Response fields are listed in wire order: the link, then the trailing entries.
                return new IFieldDescriptor[] { new GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor(), new GetPppoeEntriesLegacy_Response_EntriesFieldDescriptor() };
            }
        }

        internal class GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor : FieldDescriptor<MacAddress, GetPppoeEntriesLegacyRequest, GetPppoeEntriesLegacyResponse>
        {
            public GetPppoeEntriesLegacy_IDField_OltLinkFieldDescriptor()
                : base("OltLink",
                       "OLT Link",
                       "Target OLT link (null/0 for all entries)")
            {
            }

            public override MacAddress GetValue(GetPppoeEntriesLegacyRequest parent)
            {
                return parent.OltLink;
            }

            public override void SetValue(GetPppoeEntriesLegacyRequest parent, MacAddress value)
            {
                parent.OltLink = value;
            }

            public override MacAddress GetValue(GetPppoeEntriesLegacyResponse parent)
            {
                return parent.OltLink;
            }

            public override void SetValue(GetPppoeEntriesLegacyResponse parent, MacAddress value)
            {
                parent.OltLink = value;
            }
        }
        internal class GetPppoeEntriesLegacy_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltLegacyPppoeEntry>, GetPppoeEntriesLegacyResponse>
        {
            public GetPppoeEntriesLegacy_Response_EntriesFieldDescriptor()
                : base("Entries",
                       "Entries",
                       "PPPoE entries")
            {
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltLegacyPppoeEntry>();
            }

            public override BoundedList<OltLegacyPppoeEntry> GetValue(GetPppoeEntriesLegacyResponse parent)
            {
                return parent.Entries;
            }

            public override void SetValue(GetPppoeEntriesLegacyResponse parent, BoundedList<OltLegacyPppoeEntry> value)
            {
                parent.Entries = value;
            }
        }

    #endregion

}

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	#region Persistent/Utility Classes


        /// <summary>
        /// Utility class to get Get PPPoE Entries (Legacy) data
        /// </summary>
        public class GetPppoeEntriesLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetPppoeEntriesLegacyUtil>
        {
            /// <summary>
            /// This may be null when the parameterless constructor is used.
            /// ReInitializeOltConnection must then be called before Get or TryGet, because TrySend
            /// calls Send on it directly.
            /// </summary>
            private OltCommunication olt;

			#region Member Declarations
            private MacAddress   oltLink;
            private BoundedList<OltLegacyPppoeEntry>   entries;
			#endregion
		
            /// <summary>
            /// Creates instance of the class which can be used to obtain Get PPPoE Entries (Legacy) data
            /// </summary>
            public GetPppoeEntriesLegacyUtil(OltCommunication olt)
            {
                // This only stores the connection. Nothing is sent until Get or TryGet is called.
                ReInitializeOltConnection(olt);
                oltLink = new MacAddress();
                entries = new BoundedList<OltLegacyPppoeEntry>();
            }

            /// <summary>
            /// Creates instance of the class which can be used to obtain Get PPPoE Entries (Legacy) data
            /// </summary>
            public GetPppoeEntriesLegacyUtil() : this(null){}

			#region Properties
			/// <summary>
			/// (Identification Field) Target OLT link (null/0 for all entries)
			/// </summary>
            [Description("(Identification Field) Target OLT link (null/0 for all entries)")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=0)]
            public  MacAddress OltLink
            {
                get { return oltLink; }
                set
                {
                    if (value == OltLink) return;
                    if (value == null) throw new ArgumentNullException();
                    oltLink = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OltLink"));
                }
            }
			/// <summary>
			/// PPPoE entries
			/// </summary>
            [Description("PPPoE entries")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=1)]
            public  BoundedList<OltLegacyPppoeEntry>  Entries
            {
                get { return entries; }
                set
                {
                    if (value == Entries) return;
                    if (value == null) throw new ArgumentNullException();
                    if (value.MinimumEntries != entries.MinimumEntries || 
                        value.MaximumEntries != entries.MaximumEntries)
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    entries = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
                }
            }
			#endregion

            /// <summary>
            /// (OPERATION METHOD) Changes OLT utility uses for communication
            /// </summary>
            public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
            {
                this.olt = olt;
            }

            /// <summary>
            /// (OPERATION METHOD) Performs blocking send of request to specified device. 
            /// Properties of this object are updated with the results. Fails with an exception in the case of an error
            /// </summary>
            public void Get()
            {
                TryGet().ThrowErrorExceptions();
            }

            /// <summary>
            /// (OPERATION METHOD) Performs blocking send request. Returns result of the operation; Error conditions 
            /// will result in the HasCommunicationError, HasTimeout, HasErrorResponse and ErrorMessage fields of the
            /// SendRawMessageResponse being set according the exact error that occurred
            /// </summary>
            public GetPppoeEntriesLegacyRequest.SendResult TryGet()
            {
                // A new request is built on each call, carrying the current OltLink as the link to
                // query.
                var req = new GetPppoeEntriesLegacyRequest();
                req.OltLink = OltLink;

                var result = req.TrySend(olt);
                // Properties are updated only on success. After an error the earlier values stay
                // in place.
                if (result.IsSuccess)
                {
                    OltLink = result.Response.OltLink;
                    // This takes the response's list instance itself, not a copy. The setter
                    // throws if its bounds differ from the current list's bounds.
                    Entries = result.Response.Entries;
                }
                return result;
            }
            
            /// <summary>
            /// (OPERATION METHOD) Creates a new clone (copy) of Get PPPoE Entries (Legacy) data
            /// </summary>
            /// <returns>The new copy</returns>
            public GetPppoeEntriesLegacyUtil Clone()
            {
                // The clone shares the same connection object but gets its own copies of the link
                // and entries.
                var ret = new GetPppoeEntriesLegacyUtil(olt);
                ret.OltLink = OltLink.Clone();
                ret.Entries = Entries.Clone();
                return ret;
            }

            object ICloneable.Clone() { return Clone(); }

			#region IEquatable Implementation
            
			public bool Equals(GetPppoeEntriesLegacyUtil other)
            {
                if ((object)other == null) return false;

				return OltLink.Equals(other.OltLink) &&
					Entries.EntriesEqual(other.Entries);
			}
		    #endregion

			#region IPackable Members
            /// <summary>
            /// This uses the same layout as GetPppoeEntriesLegacyResponse: a 6-byte link, then
            /// entries up to the end of the stream.
            /// </summary>
            public override void Pack(BinaryWriter writer)
            {
                OltLink.Pack(writer);
                for (int i = 0; i < Entries.Count; ++i)
                    Entries[i].Pack(writer);

            }

            public override void Unpack(BinaryReader reader)
            {
                
                try
                {
                    OltLink.Unpack(reader);
                }
                catch (Exception)
                {
                    throw new MessageUnpackException("OltLink");
                }
                try
                {
                    // The list is cleared first, so a reused instance never keeps entries from an
                    // earlier unpack.
                    Entries.Clear();
                    // Entries are read until the stream ends, so this object's data must be the
                    // last thing in the stream.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var item = new OltLegacyPppoeEntry();
                        item.Unpack(reader);
                        Entries.Add(item);
                    }
                }
                catch (MessageUnpackException e)
                {
                    throw new MessageUnpackException("Entries", e.FailurePath);
                }

            }

            #endregion
        }

    #endregion

}
