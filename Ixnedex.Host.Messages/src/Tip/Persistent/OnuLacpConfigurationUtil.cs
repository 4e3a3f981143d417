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
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility which submits GetOnuLacpConfigurationRequests to an OLT in order to load the LACP pass-through configuration of the specified ONU target.
	/// Also includes a method for submitting a SetOnuLacpConfigurationRequest.
	/// </summary>
	/// <remarks>
	/// Note: This class is a <see cref="INotifyPropertyChanged">PropertyChanged</see> event generator.  At this time, this class will unconditionally
	/// indicate that all properties have changed, even those properties which remain unchanged.  Furthermore,
	/// it indicates that properties have changed for every call to Set(...), Get(...) and Update(...).
	/// </remarks>
	public class OnuLacpConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OnuLacpConfigurationUtil>
	{
		private OltCommunication olt;

		private TaggedLabelBase target;

		private UInt16 bitmap;

		public OnuLacpConfigurationUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.target = new TaggedLabelUnknown();
			this.bitmap = 0;
		}
		
		public OnuLacpConfigurationUtil()
			:this(null)
		{
		}
		
		/// <summary>
		/// Get the Target parameter.
		/// </summary>
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (ReferenceEquals(value, this.Target))
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Get the Bitmap parameter.
		/// </summary>
		public UInt16 Bitmap
		{
			get { return bitmap; }
			set {
				if(value == this.Bitmap)
				{
					return;
				}
				
				
				bitmap = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Bitmap"));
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
		/// Send a GetOnuLacpConfigurationRequest to the OLT using OltCommunication.TrySend(...).  Throw an exception on any error codes reported.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		
		
		/// <summary>
		/// Send a GetOnuLacpConfigurationRequest to the OLT using OltCommunication.TrySend(...)
		/// </summary>
        /// <returns>Send result wrapper</returns>
		public GetOnuLacpConfigurationRequest.SendResult TryGet()
		{
			var req = new GetOnuLacpConfigurationRequest();
			req.Target = this.Target;
		
			var res = req.TrySend(this.olt);
			if(res.IsSuccess)
			{
				this.Target = res.Response.Target;
				
				this.Bitmap = res.Response.Bitmap;
				
			}
			return res;
		}
		
		/// <summary>
		/// Send a SetOnuLacpConfigurationRequest to the OLT using OltCommunication.TrySend(...).  Throw an exception on any error codes reported.
		/// </summary>
		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}
		
		
		/// <summary>
		/// Send a SetOnuLacpConfigurationRequest to the OLT using OltCommunication.TrySend(...)
		/// </summary>
        /// <returns>Send result wrapper</returns>
		public SetOnuLacpConfigurationRequest.SendResult TrySet()
		{
			var req = new SetOnuLacpConfigurationRequest();
			req.Target = this.Target;
		
			req.Bitmap = this.Bitmap;
		
		
			var res = req.TrySend(this.olt);
			if(res.IsSuccess)
			{
				this.Target = res.Response.Target;
				
			}
			return res;
		}
		
		/// <summary>
		/// Create a deep clone of this OnuLacpConfigurationUtil
		/// </summary>
		/// <returns>Cloned OnuLacpConfigurationUtil</returns>
		public OnuLacpConfigurationUtil Clone()
		{
			var nw = new OnuLacpConfigurationUtil(this.olt);

			
			nw.Target = (TaggedLabelBase)(this.Target.Clone());
			
			nw.Bitmap = this.Bitmap;
			
			return nw;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Determine if this OnuLacpConfigurationUtil is logically equal to another.
		/// </summary>
		/// <param name="other">Other OnuLacpConfigurationUtil to compare this to</param>
		/// <returns>true if both OnuLacpConfigurationUtil are logically equal</returns>
		public bool Equals(OnuLacpConfigurationUtil other)
		{
			if(other == null)
			{
				return false;
			}

			if (this.Target.Equals(other.Target))
			{
				if (this.Bitmap.Equals(other.Bitmap))
				{
					return true;
				}

			}
			
			return false;
		}
		
		public override void Pack(BinaryWriter writer)
		{	
			this.Target.Pack(writer);
	
			writer.Write(this.Bitmap);
		
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Target = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException exc)
			{
				throw new MessageUnpackException("Target", exc.FailurePath);
			}
		
			try
			{
				this.Bitmap = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Bitmap");
			}
		
		}
	}
}
