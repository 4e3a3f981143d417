/*
 * Keeps one ONU port's rule set in memory and exchanges it with the device through message 182 and
 * the Set and Delete messages. Get sends the port and, on success, takes the port, flags and list
 * from the response. Set and Delete send all three fields and, on success, copy back only the
 * port. Every send uses the stored OltCommunication, which ReInitializeOltConnection can replace
 * at any time, and Pack and Unpack use the same byte layout as GetOnuRulesAdvancedResponse.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// OnuRulesAdvancedUtil
	/// 
	/// Manage ONU rules for a given ONU port.
	/// </summary>
	public class OnuRulesAdvancedUtil : PackableNotifyBase, ICloneable, IEquatable<OnuRulesAdvancedUtil>
	{
		#region Construction and Destruction
		/// <summary>
		/// OnuRulesAdvancedUtil constructor
		/// </summary>
		/// <param name="olt"></param>
		public OnuRulesAdvancedUtil(OltCommunication olt)
		{
			// Only stores the reference; nothing is sent until Get, Set or Delete is called.
			this.ReInitializeOltConnection(olt);
			
			onuPort = new PortLabel();
			flags = OnuGlobalRulesFlags.None;
			// Uses the same 0..255 bounds as GetOnuRulesAdvancedResponseBase, which lets TryGet
			// assign the response's list through the Rules setter.
			rules = new BoundedList<OnuRuleEntry>(0, 255);
        }
        /// <summary>
        /// General OnuRulesAdvancedUtil constructor, assumes that
        /// ReInitializeOltConnection will be called after construction.
        /// </summary>
        public OnuRulesAdvancedUtil()
			: this(null)
        {
        }
		#endregion

		#region Properties
		private PortLabel onuPort;
		/// <summary>
		/// ONU port to which the rules apply (FieldID:0)
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				// An equal port returns before the null check, so no change event is raised for
				// it.
				if (value == OnuPort)
					return;

				if (value == null)
				    throw new ArgumentNullException();

				onuPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}
		private OnuGlobalRulesFlags flags;
		/// <summary>
		/// Global flags to modify what happens when rules are applied (FieldID:1)
		/// </summary>
		public OnuGlobalRulesFlags Flags
		{
			get { return flags; }
			set
			{
				if (value == Flags)
					return;

				flags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}
		/// <summary>
		/// Number of elements in Rules (FieldID:2)
		/// </summary>
		public byte RulesCount { get { return (byte)Rules.Count; } }
		private BoundedList<OnuRuleEntry> rules;
		/// <summary>
		/// ONU rule entries (FieldID:3)
		/// </summary>
		public BoundedList<OnuRuleEntry> Rules
		{
			get { return rules; }
			set
			{
				// No point in changing the value to the same list
				if (Object.ReferenceEquals(value, Rules))
					return;

				if (value == null)
					throw new ArgumentNullException();
				
				// Example: a list created with bounds (0, 10) fails this check and throws
				// ArgumentException.
				if ((value.MinimumEntries != rules.MinimumEntries) ||
				    (value.MaximumEntries != rules.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
			}
		}
		#endregion

		#region Public Members
		/// <summary>
		/// Replaces the connection used by later sends; it has no effect on any result already
		/// returned.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>TryGet - Get ONU Rules, Advanced
		/// 
		/// Manage ONU rules</summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		public GetOnuRulesAdvancedRequest.SendResult TryGet()
		{
			GetOnuRulesAdvancedRequest request = new GetOnuRulesAdvancedRequest();
			// The request receives this object's PortLabel reference itself, not a copy.
			request.OnuPort = OnuPort;
			GetOnuRulesAdvancedRequest.SendResult response = request.TrySend(this.olt);
			
			// On failure the local fields keep their old values, and the caller reads the outcome
			// from the returned result.
			if (response.IsSuccess)
			{
				this.OnuPort = response.Response.OnuPort;
				this.Flags = response.Response.Flags;
				// Takes the response's list instance itself; both lists have bounds of 0..255, so
				// the setter's bound check passes.
				this.Rules = response.Response.Rules;
			}
			return response;
		}
		
		/// <summary>TrySet - Set ONU Rules, Advanced
		/// 
		/// Manage ONU rules</summary>
		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}
		public SetOnuRulesAdvancedRequest.SendResult TrySet()
		{
			SetOnuRulesAdvancedRequest request = new SetOnuRulesAdvancedRequest();
			request.OnuPort = OnuPort;
			request.Flags = Flags;
			// The request is given this object's own list, not a clone.
			request.Rules = Rules;
			SetOnuRulesAdvancedRequest.SendResult response = request.TrySend(this.olt);
			
			if (response.IsSuccess)
			{
				// Only the port is refreshed from the Set response; the flags and rules stay as
				// they were sent.
				this.OnuPort = response.Response.OnuPort;
			}
			return response;
		}
		
		/// <summary>TryDelete - Delete ONU Rules, Advanced
		/// 
		/// Manage ONU rules</summary>
		public void Delete()
		{
			this.TryDelete().ThrowErrorExceptions();
		}
		public DeleteOnuRulesAdvancedRequest.SendResult TryDelete()
		{
			DeleteOnuRulesAdvancedRequest request = new DeleteOnuRulesAdvancedRequest();
			request.OnuPort = OnuPort;
			request.Flags = Flags;
			request.Rules = Rules;
			DeleteOnuRulesAdvancedRequest.SendResult response = request.TrySend(this.olt);
			
			if (response.IsSuccess)
			{
				// As with Set, only the port is taken back from the Delete response.
				this.OnuPort = response.Response.OnuPort;
			}
			return response;
		}
		#endregion
		
		#region Private Members
		private OltCommunication olt;
        #endregion
		
		#region Others
		/// <summary>
		/// Create a deep clone of this OnuRulesAdvancedUtil
		/// </summary>
		public OnuRulesAdvancedUtil Clone()
		{
			// The clone uses the same connection, but its port and list are copied through their
			// Clone methods.
			OnuRulesAdvancedUtil retval = new OnuRulesAdvancedUtil(olt);
			retval.OnuPort = this.OnuPort.Clone();
			retval.Flags = this.Flags;
			retval.Rules = this.Rules.Clone();
			return retval;
		}
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #region Object overrides
        public bool Equals(OnuRulesAdvancedUtil other)
        {
            if (other == null)
                return false;

            // The connection plays no part in equality, so two objects with the same data but
            // different connections compare equal.
            return OnuPort.Equals(other.OnuPort) &&
                   Flags.Equals(other.Flags) &&
                   Rules.EntriesEqual(other.Rules);
        }
        #endregion
		
        #region IPackable Members
        /// <summary>
        /// Same layout as the response: port, flags byte, count byte, then each entry.
        /// </summary>
        public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			writer.Write((byte)Flags);
			writer.Write(RulesCount);
			for (int i = 0; i < Rules.Count; i++)
            {
                Rules[i].Pack(writer);
            }
		}

		public override void Unpack(BinaryReader reader)
		{
			try
            {
                OnuPort.Unpack(reader);
            }
            catch (Exception)
            { 
				throw new MessageUnpackException("OnuPort");
			}
			
			try
            {
                Flags = (OnuGlobalRulesFlags)reader.ReadByte();
			}
			catch (Exception)
            { 
				throw new MessageUnpackException("Flags");
			}
			
			byte rulesCount = 0;
			try
            {
                rulesCount = reader.ReadByte();
            }
            catch (Exception)
            { 
				throw new MessageUnpackException("RulesCount");
			}
			try
			{
                // Clearing first drops any earlier entries, and the loop reads exactly rulesCount
                // entries; a count of 0 leaves the list empty.
                Rules.Clear();
                while (Rules.Count < rulesCount)
                {
                    OnuRuleEntry item = new OnuRuleEntry();
				    item.Unpack(reader);
                    Rules.Add(item);

                }
			}
			catch (MessageUnpackException ex)
			{ 
				// The error is reported with "Rules" combined with the failing entry's
				// FailurePath.
				throw new MessageUnpackException("Rules", ex.FailurePath) ;
			}
		}
        #endregion
		#endregion
	}
}
