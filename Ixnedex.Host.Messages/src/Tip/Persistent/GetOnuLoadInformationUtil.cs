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

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility which submits GetOnuLoadInformationRequests to an OLT in order to load the firmware version information for the specified ONU.
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
	public class GetOnuLoadInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuLoadInformationUtil>
	{
		private OltCommunication olt;

		private MacAddress onuMac;

		private UInt16 bootVer;

		private UInt32 bootCrc;

		private UInt16 persVer;

		private UInt32 persCrc;

		private UInt16 app0Ver;

		private UInt32 app0Crc;

		private UInt16 app1Ver;

		private UInt32 app1Crc;

		private UInt16 diagVer;

		private UInt32 diagCrc;

		public GetOnuLoadInformationUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.onuMac = new MacAddress();
			this.bootVer = 0;
			this.bootCrc = 0;
			this.persVer = 0;
			this.persCrc = 0;
			this.app0Ver = 0;
			this.app0Crc = 0;
			this.app1Ver = 0;
			this.app1Crc = 0;
			this.diagVer = 0;
			this.diagCrc = 0;
		}
		
		public GetOnuLoadInformationUtil()
			:this(null)
		{
		}
		
		
		/// <summary>
		/// Get the OnuMac parameter.
		/// </summary>
		public MacAddress OnuMac
		{
			get { return onuMac; }
			set {
				if(value == this.OnuMac)
				{
					return;
				}
				
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				
				onuMac = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
			}
		}
		
		/// <summary>
		/// Get the BootVer parameter.
		/// </summary>
		public UInt16 BootVer
		{
			get { return bootVer; }
			set {
				if(value == this.BootVer)
				{
					return;
				}
				
				
				bootVer = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("BootVer"));
			}
		}
		
		/// <summary>
		/// Get the BootCrc parameter.
		/// </summary>
		public UInt32 BootCrc
		{
			get { return bootCrc; }
			set {
				if(value == this.BootCrc)
				{
					return;
				}
				
				
				bootCrc = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
			}
		}
		
		/// <summary>
		/// Get the PersVer parameter.
		/// </summary>
		public UInt16 PersVer
		{
			get { return persVer; }
			set {
				if(value == this.PersVer)
				{
					return;
				}
				
				
				persVer = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("PersVer"));
			}
		}
		
		/// <summary>
		/// Get the PersCrc parameter.
		/// </summary>
		public UInt32 PersCrc
		{
			get { return persCrc; }
			set {
				if(value == this.PersCrc)
				{
					return;
				}
				
				
				persCrc = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("PersCrc"));
			}
		}
		
		/// <summary>
		/// Get the App0Ver parameter.
		/// </summary>
		public UInt16 App0Ver
		{
			get { return app0Ver; }
			set {
				if(value == this.App0Ver)
				{
					return;
				}
				
				
				app0Ver = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("App0Ver"));
			}
		}
		
		/// <summary>
		/// Get the App0Crc parameter.
		/// </summary>
		public UInt32 App0Crc
		{
			get { return app0Crc; }
			set {
				if(value == this.App0Crc)
				{
					return;
				}
				
				
				app0Crc = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
			}
		}
		
		/// <summary>
		/// Get the App1Ver parameter.
		/// </summary>
		public UInt16 App1Ver
		{
			get { return app1Ver; }
			set {
				if(value == this.App1Ver)
				{
					return;
				}
				
				
				app1Ver = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("App1Ver"));
			}
		}
		
		/// <summary>
		/// Get the App1Crc parameter.
		/// </summary>
		public UInt32 App1Crc
		{
			get { return app1Crc; }
			set {
				if(value == this.App1Crc)
				{
					return;
				}
				
				
				app1Crc = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
			}
		}
		
		/// <summary>
		/// Get the DiagVer parameter.
		/// </summary>
		public UInt16 DiagVer
		{
			get { return diagVer; }
			set {
				if(value == this.DiagVer)
				{
					return;
				}
				
				
				diagVer = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("DiagVer"));
			}
		}
		
		/// <summary>
		/// Get the DiagCrc parameter.
		/// </summary>
		public UInt32 DiagCrc
		{
			get { return diagCrc; }
			set {
				if(value == this.DiagCrc)
				{
					return;
				}
				
				
				diagCrc = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("DiagCrc"));
			}
		}
		
		/// <summary>
		/// Change the OLT connection which this utility uses to communicate with.
		/// </summary>
		/// <param name="olt">New communications channel</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		


		
		/// <summary>
		/// Send a GetOnuLoadInformationRequest to the OLT using OltCommunication.TrySend(...).  Throw an exception on any error codes reported.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		
		
		/// <summary>
		/// Send a GetOnuLoadInformationRequest to the OLT using OltCommunication.TrySend(...)
		/// </summary>
        /// <returns>Send result wrapper</returns>
		public GetOnuLoadInformationRequest.SendResult TryGet()
		{
			var req = new GetOnuLoadInformationRequest();
			req.OnuMac = this.OnuMac;
		
			var res = req.TrySend(this.olt);
			if(res.IsSuccess)
			{
				this.OnuMac = res.Response.OnuMac;
				
				this.BootVer = res.Response.BootVer;
				
				this.BootCrc = res.Response.BootCrc;
				
				this.PersVer = res.Response.PersVer;
				
				this.PersCrc = res.Response.PersCrc;
				
				this.App0Ver = res.Response.App0Ver;
				
				this.App0Crc = res.Response.App0Crc;
				
				this.App1Ver = res.Response.App1Ver;
				
				this.App1Crc = res.Response.App1Crc;
				
				this.DiagVer = res.Response.DiagVer;
				
				this.DiagCrc = res.Response.DiagCrc;
				
			}
			return res;
		}
		
		/// <summary>
		/// Create a deep clone of this GetOnuLoadInformationUtil
		/// </summary>
		/// <returns>Cloned GetOnuLoadInformationUtil</returns>
		public GetOnuLoadInformationUtil Clone()
		{
			var nw = new GetOnuLoadInformationUtil(this.olt);

			
			nw.OnuMac = this.OnuMac.Clone();
			
			nw.BootVer = this.BootVer;
			
			nw.BootCrc = this.BootCrc;
			
			nw.PersVer = this.PersVer;
			
			nw.PersCrc = this.PersCrc;
			
			nw.App0Ver = this.App0Ver;
			
			nw.App0Crc = this.App0Crc;
			
			nw.App1Ver = this.App1Ver;
			
			nw.App1Crc = this.App1Crc;
			
			nw.DiagVer = this.DiagVer;
			
			nw.DiagCrc = this.DiagCrc;
			
			return nw;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Determine if this GetOnuLoadInformationUtil is logically equal to another.
		/// </summary>
		/// <param name="other">Other GetOnuLoadInformationUtil to compare this to</param>
		/// <returns>true if both GetOnuLoadInformationUtil are logically equal</returns>
		public bool Equals(GetOnuLoadInformationUtil other)
		{
			if(other == null)
			{
				return false;
			}

			if (this.OnuMac.Equals(other.OnuMac))
			{
				if (this.BootVer.Equals(other.BootVer))
				{
					if (this.BootCrc.Equals(other.BootCrc))
					{
						if (this.PersVer.Equals(other.PersVer))
						{
							if (this.PersCrc.Equals(other.PersCrc))
							{
								if (this.App0Ver.Equals(other.App0Ver))
								{
									if (this.App0Crc.Equals(other.App0Crc))
									{
										if (this.App1Ver.Equals(other.App1Ver))
										{
											if (this.App1Crc.Equals(other.App1Crc))
											{
												if (this.DiagVer.Equals(other.DiagVer))
												{
													if (this.DiagCrc.Equals(other.DiagCrc))
													{
														return true;
													}
												}

											}

										}

									}

								}

							}

						}

					}

				}

			}
			
			return false;
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			this.OnuMac.Pack(writer);
	
			writer.Write(this.BootVer);
	
			writer.Write(this.BootCrc);
	
			writer.Write(this.PersVer);
	
			writer.Write(this.PersCrc);
	
			writer.Write(this.App0Ver);
	
			writer.Write(this.App0Crc);
	
			writer.Write(this.App1Ver);
	
			writer.Write(this.App1Crc);
	
			writer.Write(this.DiagVer);
	
			writer.Write(this.DiagCrc);
		
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.OnuMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("OnuMac");
			}
		
			try
			{
				this.BootVer = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("BootVer");
			}
		
			try
			{
				this.BootCrc = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("BootCrc");
			}
		
			try
			{
				this.PersVer = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PersVer");
			}
		
			try
			{
				this.PersCrc = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PersCrc");
			}
		
			try
			{
				this.App0Ver = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("App0Ver");
			}
		
			try
			{
				this.App0Crc = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("App0Crc");
			}
		
			try
			{
				this.App1Ver = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("App1Ver");
			}
		
			try
			{
				this.App1Crc = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("App1Crc");
			}
		
			try
			{
				this.DiagVer = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DiagVer");
			}
		
			try
			{
				this.DiagCrc = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DiagCrc");
			}
		
		}
	}
}
