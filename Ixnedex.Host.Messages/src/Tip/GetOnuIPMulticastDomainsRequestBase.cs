/**
 * This file is auto-generated based on the XML data representing TIP.  Do not edit
 * it directly as this will be overwritten with every code generation.  Edit the XML
 * data instead and then re-run the code generation.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Base class for GetOnuIPMulticastDomainsRequest, which contains all fields, less any overrides for fields with fixed values
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
	public class GetOnuIPMulticastDomainsRequestBase : PackableNotifyBase, IEquatable<GetOnuIPMulticastDomainsRequestBase>
	{
		private MacAddress onu;
		public GetOnuIPMulticastDomainsRequestBase()
		{
			this.onu = new MacAddress();
		}
		
		/// <summary>
		/// Constuct a GetOnuIPMulticastDomainsRequestBase instance.
		/// </summary>
		/// <param name="onu">ONU MAC address. Field</param>
		public GetOnuIPMulticastDomainsRequestBase(MacAddress onu)
		:this()
		{
			this.Onu = onu;
		}
		
		/// <summary>
		/// Get the Onu parameter.
		/// </summary>
		public MacAddress Onu
		{
			get { return onu; }
			set {
				if(value == this.Onu)
				{
					return;
				}
				
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				
				onu = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		
		/// <summary>
		/// Overrides Object.Equals(object other).  Check if this instance is logically equal to another.
		/// </summary>
		/// <param name="other">Other instance to check.</param>
		/// <returns>true only if both instances are logically equal</returns>
		public bool Equals(GetOnuIPMulticastDomainsRequestBase other)
		{
			if(other == null)
			{
				return false;
			}
			var lhs = this;
			var rhs = other;
			
			if(
			!lhs.Onu.Equals(rhs.Onu)
			)
			{
				return false;
			}
					
			
			return true;
		}
		
		/// <summary>
		/// Serialize this message base into a blob of raw bytes.
		/// </summary>
		/// <param name="writer">BinaryWriter to place bytes on</param>
		public override void Pack(BinaryWriter writer)
		{	
			// Write Onu to writer
			this.onu.Pack(writer);
		
		}

		/// <summary>
		/// Deserialize this message base from a stream of raw bytes.
		/// </summary>
		/// <param name="reader">BinaryReader to read bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			// Read Onu from reader
			try
			{
				this.Onu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Onu");
			}
		
		}
		
		/// <summary>
		/// Get the byte length of this GetOnuIPMulticastDomainsRequestBase
		/// </summary>		
		/// <returns>The byte length of this GetOnuIPMulticastDomainsRequestBase</returns>
		public virtual int GetByteLength()
		{
			int byteLength = 0;

			byteLength += 6;
			
			return byteLength;
		}
	}
}
