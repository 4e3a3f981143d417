/*
 * Holds the fields of an L3 DHCP static IP entry plus an OLT connection. It turns them into
 * SetL3DhcpStaticIPRequest or DeleteL3DhcpStaticIPRequest messages sent over that connection. Set
 * and Delete throw through ThrowErrorExceptions, while TrySet and TryDelete return the result for
 * the caller to inspect. On success both copy the response's Target back into this object. The
 * connection takes no part in Pack, Unpack or Equals, which cover only Target, Ip and Vid, in that
 * order.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class L3DhcpStaticIPUtil
	 : PackableNotifyBase, ICloneable, IEquatable<L3DhcpStaticIPUtil>
	{
		/// <summary>
		/// Every request is sent over this connection. It is null after the parameterless
		/// constructor until ReInitializeOltConnection supplies one.
		/// </summary>
		private OltCommunicationLib.OltCommunication olt;
		LogLink target;
		IpAddress ip;
		UInt16 vid;


		public L3DhcpStaticIPUtil(OltCommunicationLib.OltCommunication olt)
		{
			this.ReInitializeOltConnection( olt);
			this.target = new LogLink();
			this.ip = new IpAddress();
			this.vid = 0;
		}

		/// <summary>
		/// Leaves the connection null, so it must be set before Set, TrySet, Delete or TryDelete is
		/// used.
		/// </summary>
		public L3DhcpStaticIPUtil() : this((OltCommunicationLib.OltCommunication)null)
		{	}
		#region Fields
		public LogLink Target
		{
			get
			{
				return target;
			}

			set
			{
				if( value == this.Target)
					return;
				if(value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Target"));
			}
		}

		public IpAddress Ip
		{
			get
			{
				return ip;
			}

			set
			{
				if( value == this.Ip)
					return;
				if(value == null)
					throw new ArgumentNullException();

				ip = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Ip"));
			}
		}

		public UInt16 Vid
		{
			get
			{
				return vid;
			}

			set
			{
				if( value == this.Vid)
					return;

				vid = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "Vid"));
			}
		}
		#endregion
		/// <summary>
		/// Replaces only the connection used by later sends; Target, Ip and Vid are untouched.
		/// </summary>
		public void ReInitializeOltConnection( OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		#region Sending

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		public SetL3DhcpStaticIPRequest.SendResult TrySet()
		{
			SetL3DhcpStaticIPRequest request = new SetL3DhcpStaticIPRequest();
			// The request gets the same Target and Ip instances, not copies.
			request.Target = this.Target;
			request.Ip = this.Ip;
			request.Vid = this.Vid;

			SetL3DhcpStaticIPRequest.SendResult results = request.TrySend(this.olt);
			//update values.
			if( results.IsSuccess)
			{
				this.Target = results.Response.Target;			}

			return results;
		}

		public void Delete()
		{
			this.TryDelete().ThrowErrorExceptions();
		}

		public DeleteL3DhcpStaticIPRequest.SendResult TryDelete()
		{
			DeleteL3DhcpStaticIPRequest request = new DeleteL3DhcpStaticIPRequest();
			request.Target = this.Target;
			request.Ip = this.Ip;
			request.Vid = this.Vid;

			// Delete sends the same three values as Set, so an entry is removed by repeating the
			// values it was added with.
			DeleteL3DhcpStaticIPRequest.SendResult results = request.TrySend(this.olt);
			//update values.
			if( results.IsSuccess)
			{
				this.Target = results.Response.Target;			}

			return results;
		}

		#endregion
		
		#region ICloneable Members


		public L3DhcpStaticIPUtil Clone()
		{
			// The clone shares the connection but gets its own copies of Target and Ip through
			// their Clone methods.
			L3DhcpStaticIPUtil clone = new L3DhcpStaticIPUtil(this.olt);
			clone.Target = this.Target.Clone();
			clone.Ip = this.Ip.Clone();
			clone.Vid = this.Vid;
			return clone;
		}

		Object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region IEquatable<SetL3DhcpStaticIPUtil> Members
		public bool Equals( L3DhcpStaticIPUtil other)
		{
			if( other == null)
				return false;
			// Only the three message fields are compared; two utilities on different connections
			// can still be equal.
			return( 
						this.Target.Equals( other.Target)							&&
						this.Ip.Equals( other.Ip)											&&
						this.Vid.Equals( other.Vid)											);
		}

		#endregion

		#region PackableNotifyBase Members
		public override void Pack( BinaryWriter writer)
		{
			this.Target.Pack( writer);
			this.Ip.Pack( writer);
			// Vid goes out as 2 bytes after Target and Ip, and Unpack must read in this same
			// order.
			writer.Write( this.Vid);

				
		}

		public override void Unpack( BinaryReader reader)
		{
			try
			{
				this.Target.Unpack( reader);
			}
			catch ( MessageUnpackException ex)
			{
				throw new MessageUnpackException( "Target", ex.FailurePath);
			}

			try
			{
				// Unlike Target, any exception from Ip becomes a MessageUnpackException naming
				// only "Ip", with no inner failure path.
				this.Ip.Unpack( reader);
			}
			catch ( Exception)
			{
				throw new MessageUnpackException( "Ip");
			}

			try
			{
				this.Vid = reader.ReadUInt16();
			}
			catch ( Exception)
			{
				throw new MessageUnpackException( "Vid");
			}

		}
		
		#endregion



	}
}
