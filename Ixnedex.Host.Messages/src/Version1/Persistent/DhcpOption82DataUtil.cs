using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;


//Xml Documentation Header
/// <summary>
/// Persistent utility used to send "SetDhcpOption82DataRequest" or "GetDhcpOption82DataRequest" messages to an OLT.
/// </summary>
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>Persistent utility used to send "SetDhcpOption82DataRequest" or "GetDhcpOption82DataRequest" messages to an OLT.</summary>
	[Serializable()]
	public class DhcpOption82DataUtil : PackableNotifyBase, ICloneable, IEquatable<DhcpOption82DataUtil>
	{
		/// <summary>Create an object using the specified OltCommunication object.</summary>
		public DhcpOption82DataUtil(OltCommunication olt)
		{
				// The connection may be null here; sends fail until ReInitializeOltConnection
				// supplies one.
				ReInitializeOltConnection(olt);
				target = new LogLink();
				// The Data setter requires any replacement list to have the same minimum and
				// maximum entry bounds as this initial list, so these bounds are fixed for the
				// life of the object.
				data = new BoundedList<Byte>();
		}
		/// <summary>Create an object without specifying an OltCommunication object. You MUST use ReInitializeOltConnection prior to sending messages.</summary>
		public DhcpOption82DataUtil() : this(null) {}
		/// <summary>Returns or sets the Target field.</summary>
		public LogLink Target
		{
			get { return target; }
			set
			{
				// Assigning the same instance again returns early, so no PropertyChanged event is
				// raised for it.
				if (value == (Target)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		/// <summary>Returns the DataCount field.</summary>
		public Byte DataCount
		{
			// The count is cast to Byte, so it only fits the one-byte count written by Pack while
			// Data stays at or below 255 entries; the documented bound of 66 keeps it well inside.
			get { return (Byte)Data.Count; }
		}
		/// <summary>Returns or sets the Data field.</summary>
		/// <remarks>Entry count must be at least 0 entries and at most 66 entries</remarks>
		public BoundedList<Byte> Data
		{
			get { return data; }
			set
			{
				if (value == (Data)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				// Only a list with matching bounds is accepted, which keeps the 0 to 66 entry
				// limit in force after replacement.
				if (value.MinimumEntries != data.MinimumEntries || value.MaximumEntries != data.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
	
				data = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Data"));
			}
		}
		
		/// <summary>Called to re-initialize the persistent OltCommunication object.</summary>
		/// <remarks>Utilities created without an OltCommunication object are useless until
		/// you perform a ReInitializeOltConnection</remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>Perform GetDhcpOption82DataRequest message using persistent OltCommunication object,
		/// throw errors if something goes wrong</summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();		
		}
		
		/// <summary>Try to perform GetDhcpOption82DataRequest message using persistent OltCommunication object,
		/// do not throw errors if something goes wrong</summary>
		public GetDhcpOption82DataRequest.SendResult TryGet()
		{
			GetDhcpOption82DataRequest request = new GetDhcpOption82DataRequest();
			
			request.Target = Target;
			
			// TrySend does not throw on a failed send, but the SendResult it returns may throw
			// IDFieldMismatchException if the reply names a different target.
			var result = request.TrySend(olt);
			
			if(result.IsSuccess) {
				// On success the response's objects replace the stored ones, so later changes to
				// the response are seen here. Data adopts the response list, which must carry the
				// same bounds or the setter throws ArgumentException.
				Target = result.Response.Target;
				
				Data = result.Response.Data;
	
			}
			
			return result;
		}
		
		/// <summary>Perform SetDhcpOption82DataRequest message using persistent OltCommunication object,
		/// throw errors if something goes wrong</summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();		
		}
		
		/// <summary>Try to perform SetDhcpOption82DataRequest message using persistent OltCommunication object,
		/// do not throw errors if something goes wrong</summary>
		public SetDhcpOption82DataRequest.SendResult TrySet()
		{
			SetDhcpOption82DataRequest request = new SetDhcpOption82DataRequest();
			
			request.Target = Target;
			request.Data = Data;
			
			var result = request.TrySend(olt);
			
			if(result.IsSuccess) {
				// Only Target is copied back; a Set reply does not overwrite the locally held
				// Data.
				Target = result.Response.Target;

			}
			
			return result;
		}
		
		
		/// <summary>Returns a deep copy of this object</summary>
		public DhcpOption82DataUtil Clone()
		{
			// The clone shares the same OltCommunication object; only Target and Data are copied.
			DhcpOption82DataUtil clone =  new DhcpOption82DataUtil(olt);
			
			clone.Target = Target.Clone();
		
			clone.Data = Data.Clone();

		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Returns true if objects are equivalent.</summary>
		public bool Equals(DhcpOption82DataUtil other)
		{
			if (other == null)
				return false;
			
			return (
				Target.Equals(other.Target) &&
				Data.EntriesEqual(other.Data)
			);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Wire layout is Target, then a one-byte entry count, then that many data bytes. For
			// example, 3 entries write the count 3 followed by 3 bytes.
			writer.Write(DataCount);
			for (int Datai = 0; Datai < Data.Count; ++Datai)
				writer.Write(Data[Datai]);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { Target.Unpack(reader);}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }

			Byte DataCount_tempValue=0;

			try { DataCount_tempValue = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("DataCount"); }

			try
			{
				// Existing entries are discarded first; if the stream ends early the list is left
				// holding only the bytes read so far.
				Data.Clear();
				while (Data.Count < DataCount_tempValue)
				{
					Byte DataTemp_Value = reader.ReadByte();
					Data.Add(DataTemp_Value);
				}
			}
			catch (Exception) { throw new MessageUnpackException("Data"); }
		}
	
		
		/// <summary>
		/// OLT communication object for this Utility.
		/// </summary>
		OltCommunication olt;
		/// <summary>
		/// Internal storage for the "Target" field.
		/// </summary>
		LogLink target;
		/// <summary>
		/// Internal storage for the "Data" field.
		/// </summary>
		BoundedList<Byte> data;
	}
}
