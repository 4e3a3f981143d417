/*
 * Registers message 0x0044, pairing GetListOfDiscoveredLinksRequest with
 * GetListOfDiscoveredLinksResponse under the OnuManagement category. It offers no converters. Its
 * only field, LinkMacs, exists on the response alone. The field descriptor reads and writes the
 * response's list of MacAddress values and reports the list's element type through GetListInfo.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;

#pragma warning disable 1591
namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetListOfDiscoveredLinksDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get
			{
				return typeof(GetListOfDiscoveredLinksRequest);
			}
		}

		public override Type ResponseType
		{
			get
			{
				return typeof(GetListOfDiscoveredLinksResponse);
			}
		}

		/// <summary>
		/// Must match the MessageID of the request and response classes, which are both 0x0044.
		/// </summary>
		public override ushort MessageID
		{
			get
			{
				return 0x0044;
			}
		}

		public override String ShortName
		{
			get
			{
				return "GetListOfDiscoveredLinks";
			}
		}

		public override String LongName
		{
			get
			{
				return "Get List of Discovered Links";
			}
		}

		public override String Description
		{
			get
			{
				return "Gets a list of links currently discovered by the OLT";
			}
		}

		public override ICategory Category
		{
			get
			{
				return Categories.OnuManagement;
			}
		}


		/// <summary>
		/// Both converter lists are empty, so this message cannot be turned into any other message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]{
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]{
				};
			}
		}
			

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{ 
			new LinkMacsResponseFieldDescriptor()
			};
		}		

		/// <summary>
		/// Only the response has fields, so the full field set and the response field set are the
		/// same single entry.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{ 
			new LinkMacsResponseFieldDescriptor()
			};
		}
		
		private class LinkMacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
		{

			public override string ShortName
			{
				get
				{
					return "LinkMacs";
				}
			}

			public override string LongName
			{
				get
				{
					return "Link Macs";
				}
			}

			public override string Description
			{
				get
				{
					return "Discovered links";
				}
			}

         /// <summary>
         /// Describes LinkMacs as a list whose elements are MacAddress, alongside the BoundedList
         /// type the descriptor is declared with.
         /// </summary>
         public override IListFieldInfo GetListInfo()
         {
            return new ListFieldInfo<MacAddress>();
         }
         
			/// <summary>
			/// A null parent throws ArgumentNullException; any parent type other than the response
			/// throws ArgumentException.
			/// </summary>
			public override BoundedList<MacAddress> GetValue(object parent)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetListOfDiscoveredLinksResponse)
				{
				   return ((GetListOfDiscoveredLinksResponse)parent).LinkMacs;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			
			/// <summary>
			/// Assigns through the LinkMacs setter, so a null list, or one whose MinimumEntries or
			/// MaximumEntries differ from the current list, throws there.
			/// </summary>
			public override void SetValue(object parent, BoundedList<MacAddress> value)
			{
				if(parent == null) 
				{
					throw new ArgumentNullException("parent");
				}
				if(parent is GetListOfDiscoveredLinksResponse)
				{
					((GetListOfDiscoveredLinksResponse)parent).LinkMacs = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	};
}
#pragma warning restore 1591
