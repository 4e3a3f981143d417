/*
 * Models a domain under an OLT template and builds its settings children by reflection. Initialize
 * creates them: each public readonly field whose type carries DomainSettingsAttribute gets a new
 * instance, which is parented to this domain, named from the attribute, stored in the field and
 * added to Children. The clone constructor repeats that field scan but clones the source's
 * settings, and it deep-clones the destination list and default destination set. The destination
 * list is guarded by the OLT lock. The label and ID strings depend on curState, so a domain reads
 * as new until it is marked Available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.HostLibs.HostExtensions;
using Utilities;
using Utilities.ExtensibleObject;


namespace PcHostGui.Templates.Domain_Templates
{
    public class DomainTemplate : FirstClassDeviceTemplate
    {
        //_____________________________________________________________________
        //	Public Data
        public readonly DomainParamsTemplate			Params;
		public readonly DomainSelectorsTemplate			Selectors;
		public readonly DomainRulesTemplate				Rules;
        public readonly DomainIgmpTemplate				Igmp;
        public readonly DomainIgmpGroupsTemplate		IgmpGroups;
        public readonly DomainIgmpGroupInfoTemplate		IgmpGroupInfo;
        public readonly DomainIgmpFrameCopyTemplate		IgmpFrameCopy;

        /// <summary>
        /// Like the fields above, this is filled only by Initialize or the clone constructor, and
        /// only if its type carries DomainSettingsAttribute; otherwise it stays null.
        /// </summary>
        public readonly StatsTemplate.DomainIgmp		IgmpStats;

        //_____________________________________________________________________
        public enum State
        {
            NotAvailable	= 0,
            Available		= 1
        }

        #region Member Variables and Properties
        //_____________________________________________________________________		
        //	Member Variables
        State											curState;
        /// <summary>
        /// Guarded by the OLT lock: callers of Dests must already hold it, while GetAllDests and
        /// FindDest take a read lock themselves.
        /// </summary>
        List<DestTemplate>								dests;
        DestSet											defaultDestSet;


		//_____________________________________________________________________		
		//	Properties
		public override OltTemplate Olt { get { return (OltTemplate)Parent; } }
		
		[ExtensibleField(ExtensibleFieldBehaviors.NotExtensible)]
		public State CurrentState { get { return curState; } set { curState = value; } }
        public List<DestTemplate> Dests
        {
            get
            {
                // Throws instead of locking, so UI code must grab the OLT lock before walking the
                // list.
                if (!Olt.HasLock)
                    throw new ApplicationException("Cannot access network structure without grabbing OLT mutex!");
                return dests;
            }
        }
		/// <summary>
		/// Comes from the Params setting child, so it is only meaningful once that child exists and
		/// has been populated.
		/// </summary>
		public ushort DomainID { get { return Params.DomainID; } }
        #endregion

        /// <summary>
        /// Return a label that tags the domain in the OLT
        /// </summary>
        /// <returns></returns>
        public override TaggedLabel Label
        {
            get
            {
                // Built from DomainID alone, which is the same test IsParentOfLabel uses.
                return new TaggedLabel { Type = TaggedLabelType.OltDomain, DomainID = this.DomainID };
            }
        }

		public override bool SupportsSaveLoadProvisioning { get { return false; } }

        #region Child Helpers
        //---------------------------------------------------------------------
        public List<DestTemplate> GetAllDests()
        {
            Olt.AcquireReadLock();
            try
            {
                // Returns a copy, so the caller can iterate after the lock is released; adding or
                // removing items in the copy leaves dests untouched, though the DestTemplate
                // objects are shared.
                List<DestTemplate> temp = new List<DestTemplate>();
                foreach (DestTemplate childTemplate in dests)
                    temp.Add(childTemplate);

                return temp;
            }
            finally { Olt.ReleaseReadLock(); }
        }

        //---------------------------------------------------------------------
        /// <summary>
		/// Not for UI usage, for avoiding locking in code
        /// </summary>
        /// <param name="destID"></param>
        /// <returns></returns>
        public DestTemplate FindDest(ushort destID)
        {
            Olt.AcquireReadLock();
            try
            {
                // Returns null when no destination has that ID, and returns the first match if IDs
                // repeat.
                return dests.Find(d => d.DestID == destID);
            }
            finally { Olt.ReleaseReadLock(); }
        }

        #endregion
       
        #region Construction

        public DomainTemplate(OltTemplate parent)
            : base("Domain", parent)
        {
            Initialize();
        }
        public DomainTemplate() : base("Domain", null) { Initialize(); }
        
        void Initialize()
        {
            // Starts NotAvailable, so GetLabelString gives "Domain (New)" and GetIDString gives
            // "Domain_Unknown" until the state is set to Available.
            curState = State.NotAvailable;
            this.dests = new List<DestTemplate>();
            foreach (System.Reflection.FieldInfo fi in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                // Only public instance fields declared readonly are scanned; FieldInfo.SetValue
                // can still assign them outside a constructor's plain syntax.
                if (!fi.IsInitOnly)
                    continue;
                // The attribute is read from the field's type, not from the field, and inherited
                // attributes count; the first attribute's Name becomes the child's name.
                object[] attrs = fi.FieldType.GetCustomAttributes(typeof(DomainSettingsAttribute), true);
                if (attrs.Length > 0)
                {
                    DomainSettingsAttribute dsa = (DomainSettingsAttribute)attrs[0];
                    // The setting type needs a public parameterless constructor, or
                    // Activator.CreateInstance throws.
                    DeviceTemplate temp = (DeviceTemplate)Activator.CreateInstance(fi.FieldType);
                    temp.Parent = this;
                    temp.Name = dsa.Name;
                    fi.SetValue(this, temp);
                    this.Children.Add(temp);
                }
            }
        }
        #endregion

        #region Clone Implementation
        DomainTemplate(DomainTemplate other)
            : base(other.Name, other.Parent)
        {
            curState = other.curState;
            // Each destination is cloned and reparented, so the copy and the original never share
            // DestTemplate objects.
            this.dests = other.dests.ConvertAll(t => { DestTemplate res = (DestTemplate)t.Clone(); res.Parent = this; return res; });
            this.defaultDestSet = other.defaultDestSet != null ? (DestSet)other.defaultDestSet.Clone() : null;
            foreach (System.Reflection.FieldInfo fi in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                if (!fi.IsInitOnly)
                    continue;
                object[] attrs = fi.FieldType.GetCustomAttributes(typeof(DomainSettingsAttribute), true);
                if (attrs.Length > 0)
                {
                    // Settings are cloned from the source's matching field instead of created
                    // fresh, so their values carry over; each clone is then reparented here.
                    DeviceTemplate temp = ((DeviceTemplate)fi.GetValue(other)).Clone() as DeviceTemplate;
                    temp.Parent = this;
                    fi.SetValue(this, temp);
                    this.Children.Add(temp);
                }
            }
        }
        #endregion


        public DestSet DefaultDestSet { get { return defaultDestSet; } set { defaultDestSet = value; } }


		#region FirstClassDeviceTemplate Overrides
		/// <summary>
		/// Gets a more generic string about this template
		/// </summary>
		public override string GetLabelString()
		{
			// With state Available, domain ID 5 and selectors, the result is "Domain 5 (VID ...)",
			// and "Domain 5 (No Selector)" without selectors. Any state outside the two cases
			// falls through to the exception below.
			switch (curState)
			{
				case State.NotAvailable:
					return "Domain (New)";
				case State.Available:
					string vidStr;
					if (Selectors.Selectors.Count == 0)
						vidStr = "No Selector";
					else
						vidStr = string.Format("VID {0}", GetVidsString());
					return string.Format("Domain {0} ({1})", DomainID, vidStr);
			}
			throw new ApplicationException();
		}

		/// <summary>
		/// Gets a more generic string for this template object ID
		/// </summary>
		/// <returns></returns>
		public override string GetIDString()
		{
			// For example, domain ID 7 gives "Domain_7" once the state is no longer NotAvailable.
			return string.Format("Domain_{0}", ((this.curState == State.NotAvailable) ? "Unknown" : this.DomainID.ToString()));
		}

		/// <summary>
		/// Return true if the template is parent of a label
		/// </summary>
		/// <param name="label"></param>
		/// <returns></returns>
		public override bool IsParentOfLabel(TaggedLabel label)
		{
			// Only OltDomain labels with the same DomainID match; port, link and every other label
			// type return false.
			switch (label.Type)
			{
				case TaggedLabelType.OltDomain:
					return label.DomainID == this.DomainID;
				default:
					return false;
			}
		}

		/// <summary>
		/// Gets the protocol object that is associated with this template (usually through the OLT object)
		/// </summary>
		/// <returns></returns>
		public override OltConnection GetComm() { return Olt.GetComm(); }

		/// <summary>
		/// Gets whether the parent OLT is connected and the domain is live
		/// </summary>
		/// <returns></returns>
		public override bool GetIsConnected() { return Olt.GetIsConnected() && curState == State.Available; }
		#endregion


		//_____________________________________________________________________		
		//	Settings managing

		/// <summary>
		/// Return all the settings of the domain
		/// </summary>
		/// <returns></returns>
		public IEnumerable<DeviceTemplate> GetAllSettings()
		{
			// Collects every DeviceTemplate child, so anything else added to Children as a
			// DeviceTemplate is returned alongside the settings.
			List<DeviceTemplate> settings = new List<DeviceTemplate>();

			foreach (Template t in Children)
			{
				if (t is DeviceTemplate)
					settings.Add((DeviceTemplate)t);
			}
			return settings;
		}

		//_____________________________________________________________________		
		/// <summary>
		/// Gets the template of the specified type
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public T GetSetting<T>() where T : DeviceTemplate
		{
			// When no child matches, the lookup returns null and the cast yields null rather than
			// throwing.
			return (T)GetSetting(typeof(T));
		}
		
		/// <summary>
		/// Gets the template of the specifed type
		/// </summary>
		/// <param name="settingType"></param>
		/// <returns></returns>
		public DeviceTemplate GetSetting(Type settingType)
		{
			foreach (Template child in this.Children)
			{
				// The type must match exactly, so a subclass of settingType is not found; the
				// first match wins.
				if (child != null && child.GetType() == settingType)
					return (DeviceTemplate)child;
			}
			return null;
		}

		/// <summary>
		/// Clones domain
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new DomainTemplate(this);
		}

		/// <summary>
		/// Gets the string representing all VIDs
		/// </summary>
		/// <returns></returns>
		private string GetVidsString()
		{
			// Joins each selector's abbreviated name with ", ", so two selectors give "A, B".
			return string.Join(", ", Selectors.Selectors.Select(s => s.GetAbbreviatedName()).ToArray());
		}
	} // class
} // namespace
