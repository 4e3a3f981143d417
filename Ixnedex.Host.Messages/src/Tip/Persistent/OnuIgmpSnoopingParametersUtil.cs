using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps a local copy of an ONU's IGMP snooping parameters and moves them to and from the OLT
    /// with Get and Set requests over the stored connection.
    /// </summary>
    public class OnuIgmpSnoopingParametersUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIgmpSnoopingParametersUtil>
    {
        OltCommunication olt;
	
        MacAddress onu;
        byte robustnessCount;
        byte lastMemberQueryCount;
        BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
        OnuIgmpFwdWays fwdMode;
        OnuIgmpSnoopingOpt snoopMode;
        /// <summary>
        /// Both trailing fields start out present, so a new instance packs them unless a caller
        /// clears these flags.
        /// </summary>
        bool hasFwdMode = true;
        bool hasSnoopMode = true;
	
	
        public OnuIgmpSnoopingParametersUtil(OltCommunication olt)
        {
			ReInitializeOltConnection(olt);
			onu = new MacAddress();
			robustnessCount = 0;
			lastMemberQueryCount = 0;
			// Port list is bounded to at most 8 entries; the PortCfg setter only accepts lists
			// with these same bounds.
			portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1, 8);
			fwdMode = OnuIgmpFwdWays.None;
			snoopMode = OnuIgmpSnoopingOpt.None;
		}

	  public OnuIgmpSnoopingParametersUtil()
	   : this(null)
	   {
	   }
        /// <summary>
        /// get or set Mac of ONU to affect
        /// </summary>
        public MacAddress Onu
        {
          get { return onu; }
          set
          {
				// Equal values return early so no change event is raised; null is rejected after
				// this check.
				if (value == Onu) return;
				if (value == null)
					throw new ArgumentNullException();
                  onu = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
          }
        }
        /// <summary>
        /// get or set number used in leave calculations
        /// </summary>
        public byte RobustnessCount
        {
          get { return robustnessCount; }
          set
          {
				if (value == RobustnessCount) return;
                  robustnessCount = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
          }
        }
        /// <summary>
        /// get or set number used in leave calculations
        /// </summary>
        public byte LastMemberQueryCount
        {
          get { return lastMemberQueryCount; }
          set
          {
				if (value == LastMemberQueryCount) return;
                  lastMemberQueryCount = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("LastMemberQueryCount"));
          }
        }
        /// <summary>
        /// get count of port entries
        /// </summary>
        public byte PortCfgCount
        {
          // Cast is exact because the list never holds more than 8 entries.
          get { return (byte)PortCfg.Count; }
        }
        /// <summary>
        /// get or set list of port entries to query for
        /// </summary>
        public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg
        {
          get { return portCfg; }
          set
          {
				if (value == PortCfg) return;
				if (value == null)
					throw new ArgumentNullException();
				// The bounds must match so a replacement list cannot exceed the 8 entries the
				// one-byte count field can describe.
				if (value.MinimumEntries != portCfg.MinimumEntries || value.MaximumEntries != portCfg.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                  portCfg = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("PortCfg"));
          }
        }
        /// <summary>
        /// get or set forwarding mode, used only if has_val is true
        /// </summary>
        public OnuIgmpFwdWays FwdMode
        {
          get { return fwdMode; }
          set
          {
				if (value == FwdMode) return;
                  fwdMode = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("FwdMode"));
          }
        }
        /// <summary>
        /// get or set forwarding mode, used only if has_val is true
        /// </summary>
        public bool HasFwdMode
        {
          get { return hasFwdMode; }
          set
          {
				// Unlike the other setters this raises no change event, so bound views are not
				// told when the flag flips.
				hasFwdMode = value;
          }
        }
        /// <summary>
        /// get or set snooping mode, used only if has_val is true
        /// </summary>
        public OnuIgmpSnoopingOpt SnoopMode
        {
          get { return snoopMode; }
          set
          {
				if (value == SnoopMode) return;
                  snoopMode = value;
                  OnPropertyChanged(new PropertyChangedEventArgs("SnoopMode"));
          }
        }
        /// <summary>
        /// get or set snooping mode, used only if has_val is true
        /// </summary>
        public bool HasSnoopMode
        {
          get { return hasSnoopMode; }
          set
          {
				hasSnoopMode = value;
          }
        }
	
		/// <summary>
		/// Used to update the connection to an OLT.  In typical use,
		/// the same connection is reused, and no other calls are required.  However,
		/// if the OltCommunication object is deleted and re-created, the new one
		/// should be passed into the util using this call, so the util knows to use
		/// it.
		/// </summary>
		/// <param name="olt">A new olt communication object that is verified to be connected to the olt.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			// Same as TryGet but turns a failed send into an exception.
			TryGet().ThrowErrorExceptions();
		}

		public GetOnuIgmpSnoopingParametersRequest.SendResult TryGet()
		{
			var req = new GetOnuIgmpSnoopingParametersRequest();
			req.Onu = Onu;
			// Uses whatever connection was last passed in; with the parameterless constructor it
			// is null until ReInitializeOltConnection is called.
			GetOnuIgmpSnoopingParametersRequest.SendResult ret = req.TrySend(olt);
			if (ret.IsSuccess)
			{
				Onu = ret.Response.Onu;
				RobustnessCount = ret.Response.RobustnessCount;
				LastMemberQueryCount = ret.Response.LastMemberQueryCount;
				// Takes the response's list object itself, so later edits to PortCfg also show in
				// the response.
				PortCfg = ret.Response.PortCfg;
				FwdMode = ret.Response.FwdMode;
				HasFwdMode = ret.Response.HasFwdMode;
				SnoopMode = ret.Response.SnoopMode;
				HasSnoopMode = ret.Response.HasSnoopMode;
			}
			return ret;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOnuIgmpSnoopingParametersRequest.SendResult TrySet()
		{
			var req = new SetOnuIgmpSnoopingParametersRequest();
			req.Onu = Onu;
			req.RobustnessCount = RobustnessCount;
			req.LastMemberQueryCount = LastMemberQueryCount;
			req.PortCfg = PortCfg;
			req.FwdMode = FwdMode;
			req.HasFwdMode = HasFwdMode;
			req.SnoopMode = SnoopMode;
			req.HasSnoopMode = HasSnoopMode;
			SetOnuIgmpSnoopingParametersRequest.SendResult ret = req.TrySend(olt);
			if (ret.IsSuccess)
			{
				// Only the ONU address is copied back; the other fields keep the values that were
				// sent.
				Onu = ret.Response.Onu;
			}
			return ret;
		}

		public OnuIgmpSnoopingParametersUtil Clone()
		{
			OnuIgmpSnoopingParametersUtil ret = new OnuIgmpSnoopingParametersUtil(olt);
			ret.Onu = Onu.Clone();
			ret.RobustnessCount = RobustnessCount;
			ret.LastMemberQueryCount = LastMemberQueryCount;
			// The port list is cloned so the copy and the original can be edited apart; the
			// connection is shared.
			ret.PortCfg = PortCfg.Clone();
			ret.FwdMode = FwdMode;
			ret.HasFwdMode = HasFwdMode;
			ret.SnoopMode = SnoopMode;
			ret.HasSnoopMode = HasSnoopMode;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OnuIgmpSnoopingParametersUtil other)
		{
			if ((other as object) == null)
				return false;
			return Onu.Equals(other.Onu) &&
				RobustnessCount.Equals(other.RobustnessCount) &&
				LastMemberQueryCount.Equals(other.LastMemberQueryCount) &&
				PortCfg.EntriesEqual(other.PortCfg) &&
				FwdMode.Equals(other.FwdMode) &&
				HasFwdMode == other.HasFwdMode &&
				SnoopMode.Equals(other.SnoopMode) &&
				HasSnoopMode == other.HasSnoopMode &&
				    true;
		}

        public override void Pack(BinaryWriter writer)
        {

			Onu.Pack(writer);
			writer.Write(RobustnessCount);
			writer.Write(LastMemberQueryCount);
			// The count byte goes before the entries so Unpack knows how many to read.
			writer.Write(PortCfgCount);
			for (int i = 0; i < PortCfg.Count; i++)
				PortCfg[i].Pack(writer);
			// Optional tail fields are written only when flagged; they must stay last and in this
			// order because Unpack detects them from the bytes left.
			if (HasFwdMode)
			writer.Write((UInt16)FwdMode);
			if (HasSnoopMode)
			writer.Write((byte)SnoopMode);
        }

        public override void Unpack(BinaryReader reader)
        {
			try {
				Onu.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Onu");
			}
			try {
				RobustnessCount = reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("RobustnessCount");
			}
			try {
				LastMemberQueryCount = reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("LastMemberQueryCount");
			}
			byte portCfgCount = 0;
			try {
				portCfgCount = reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("PortCfgCount");
			}
			try {
				// Existing entries are dropped so a reused instance does not append to old data.
				PortCfg.Clear();
				while (PortCfg.Count < portCfgCount)
				{
				OnuIgmpSnoopingPortCfg val = new OnuIgmpSnoopingPortCfg();
				val.Unpack(reader);
				PortCfg.Add(val);

				}
			}
			catch (MessageUnpackException ex) {
				throw new MessageUnpackException("PortCfg", ex.FailurePath);
			}
			try {
				// Forwarding mode counts as present when at least 2 bytes remain; e.g. a message
				// ending right after the port list gives 0 bytes and leaves both flags false.
				hasFwdMode = reader.BaseStream.Length - reader.BaseStream.Position >= sizeof(UInt16);
				if (HasFwdMode)
				FwdMode = (OnuIgmpFwdWays)reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("FwdMode");
			}
			try {
				// Snooping mode is present when at least one byte remains after the forwarding
				// mode.
				hasSnoopMode = reader.BaseStream.Length - reader.BaseStream.Position >= sizeof(byte);
				if (HasSnoopMode)
				SnoopMode = (OnuIgmpSnoopingOpt)reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("SnoopMode");
			}
        }
    }
}
