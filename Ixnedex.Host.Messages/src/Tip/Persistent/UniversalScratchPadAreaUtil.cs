namespace Ixnedex.Host.Messages.Tip.Persistent
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Diagnostics.CodeAnalysis;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip;
	using OltCommunicationLib;

	/// <summary>
	/// Maintains a persistent copy of the following message:
	/// 
	/// Universal Scratch Pad Area
	/// </summary>
	[PersistentUtilityClass(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, "Persistent", "Universal Scratch Pad Area",
		"OLT scratchpad read/write")]
	public class UniversalScratchPadAreaUtil : PackableNotifyBase, ICloneable, IEquatable<UniversalScratchPadAreaUtil>
	{
		private OltCommunication olt;

        private BoundedList<byte> val;

		/// <summary>
		/// Create and initialize a persistent class instance, including
		/// a connection to an OLT.
		/// </summary>
		public UniversalScratchPadAreaUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);

            // Created after the OLT is stored, with fixed 512/512 bounds that later assignments to
            // Val must match.
            val = new BoundedList<byte>(512, 512);
		}

		/// <summary>
		/// Creates a UniversalScratchPadAreaUtil without an OLT. InitializeOltConnection must be called
		/// later to set the OLT if this constructor is used. Useful for .NET and Visual Studio
		/// designer support, but this constructor should not be used otherwise.
		/// </summary>
		public UniversalScratchPadAreaUtil()
			: this(null)
		{
		}


        /// <summary>
        /// Value
        /// </summary>
        [PersistentField(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, 0)]
        [PersistentFieldAttributes("Val", "Value", OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil)]
        public BoundedList<byte> Val
        {
            get { return val; }
            set
            {
                // Assigning the list already held does nothing and raises no change event. This is
                // a reference comparison, so a different list holding the same bytes still counts
                // as a change.
                if (value == Val)
                {
                    return;
                }

                // Null is rejected after the equality check; Val is never null, so null cannot
                // match it there.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Replacement lists must have the same 512/512 bounds, so Pack and Unpack always
                // move exactly 512 bytes.
                if (value.MinimumEntries != val.MinimumEntries || value.MaximumEntries != val.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                val = value;
                // Raised only after the new list is stored, so handlers reading Val see the new
                // value.
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }

        }

		/// <summary>
		/// If this class was created with the default constructor, call this to
		/// initialize the OLT connection.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		#region Send methods

		/// <summary>
		/// Get Universal Scratch Pad Area
		/// </summary>
		[PersistentMessage(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, "Get", true)]
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Get Universal Scratch Pad Area. Send the "Get Universal Scratch Pad Area Request"
		/// message and, if successful, update persistent field values. Any errors
		/// are returned to the caller.
		/// </summary>
        [PersistentMessage(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, "Try Get", false)]
		public GetUniversalScratchPadAreaRequest.SendResult TryGet()
		{
            GetUniversalScratchPadAreaRequest request = new GetUniversalScratchPadAreaRequest();

            GetUniversalScratchPadAreaRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // The local copy changes only when the read succeeds; on failure the previous
                // bytes are kept and the error goes back in the result.
                this.Val = result.Response.Val;
            }

            return result;
		}

		/// <summary>
		/// Set Universal Scratch Pad Area
		/// </summary>
        [PersistentMessage(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, "Set", true)]
		public void Set()
		{
            TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Set Universal Scratch Pad Area. Send the "Set Universal Scratch Pad Area Request"
		/// message.
		/// </summary>
        [PersistentMessage(OltLowLevelUpgradeUtilityType.UniversalScratchPadAreaUtil, "Try Set", false)]
		public SetUniversalScratchPadAreaRequest.SendResult TrySet()
		{
            SetUniversalScratchPadAreaRequest setUniversalScratchPadAreaSet = new SetUniversalScratchPadAreaRequest();
            // Sends the local list itself, not a copy, so edits made to Val before the send
            // completes can reach the request.
            setUniversalScratchPadAreaSet.Val = this.Val;

            SetUniversalScratchPadAreaRequest.SendResult result = setUniversalScratchPadAreaSet.TrySend(olt);

            return result;
		}

		#endregion

		/// <summary>
		/// Create a copy of this object
		/// </summary>
		public UniversalScratchPadAreaUtil Clone()
		{
			UniversalScratchPadAreaUtil other = new UniversalScratchPadAreaUtil(olt);
            // The clone shares the OLT connection but gets its own byte list, so edits to one
            // copy's bytes do not affect the other.
            other.Val = this.Val.Clone();
			return other;
		}

		/// <summary>
		/// Create a copy of this object
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone(); 
		}

		/// <summary>
		/// Compare this object to another
		/// </summary>
		public bool Equals(UniversalScratchPadAreaUtil other)
		{
			if(other == null)
			{
				return false;
			}

			// Equality compares the scratch-pad bytes only; the OLT connection is ignored.
			if(Val.EntriesEqual(other.Val) == false) { return false; }

			return true;
		}


        /// <summary>
        /// Pack
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
                // Writes exactly Val.Count bytes (512) with no length prefix, so Unpack must read
                // the same fixed count.
                for (int i = 0; i < Val.Count; i++)
                {
                    writer.Write(Val[i]);
                }
        }

        /// <summary>
        /// Unpack.
        /// Throws MessageUnpackException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Overwrites the existing 512 entries in place and never resizes; a stream shorter
                // than 512 bytes fails part way through, leaving the earlier bytes already
                // replaced.
                for (int i = 0; i < Val.Count; i++)
                {
                    Val[i] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // Any read failure, including end of stream, is reported as an unpack error on
                // "Val".
                throw new MessageUnpackException("Val");
            }
        }

    }
}
