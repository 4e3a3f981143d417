/*
 * Moves the configuration of the root OLT and its ONUs, links, domains and destinations between
 * the live device templates held by a StateManager and an XML tree. Export reverts each device
 * according to a profile chosen by the export mode, then writes one named child element per
 * device. Import reads those children by name, disables the OLT, applies OLT-side link and domain
 * settings, re-enables it, waits for registrations, and only then applies ONU and ONU-side link
 * settings. Progress goes out through ProgressReady from two shared counter pairs:
 * curDevice/numDevices for the whole run, and curOp/numOps, which StartOperations resets for each
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.PcHostGui.Plugin;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;
using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.ONU_Templates;
using System.Xml;
using Utilities;

namespace PcHostGui
{
    public class SystemSaver
    {
        public StateManager StateManager { get; private set; }
        public bool IncludeOnus { get; set; }
        public bool IncludeDomains { get; set; }
        /// <summary>
        /// Reads StateManager.Olt on every access, so each call sees whatever OLT the state manager
        /// holds at that moment.
        /// </summary>
        public OltTemplate RootOlt { get { return StateManager.Olt; } }

        /// <summary>
        /// Event that is triggered when saver makes progress on import/export
        /// </summary>
        public event SystemSaverProgressEventHandler ProgressReady;

        public SystemSaver(StateManager stateManager)
        {
            StateManager = stateManager;
            this.IncludeOnus = true;
            this.IncludeDomains = true;
        }

        /// <summary>
        /// Exports the PC network config to the given XML element
        /// </summary>
        /// <param name="element">Element to export to</param>
        /// <param name="mode">Export mode that dictates OK and cancel behavior</param>
        public void ExportNetworkConfig(XmlElement element, SystemSaverExportMode mode)
        {
            List<OnuTemplate> onus = RootOlt.GetAllOnus();
            List<LinkTemplate> links = RootOlt.GetAllLinks();
            List<DomainTemplate> domains = RootOlt.GetAllDomains();
            List<DestTemplate> dests = RootOlt.GetAllDests();

            // numDevices is the OLT plus every link, plus the optional groups. For example, 3
            // ONUs, 4 links, 2 domains and 5 destinations with both flags set gives 1+4+3+2+5 =
            // 15, and each loop below adds one to curDevice per element written.
            curDevice = 0;
            numDevices = 1 + links.Count;
            if (IncludeOnus) { numDevices += onus.Count; }
            if (IncludeDomains) { numDevices += domains.Count + dests.Count; }

            // export the OLT
            XmlElement oltElem = element.OwnerDocument.CreateElement("OLT");
            ExportOlt(oltElem, mode);
            element.AppendChild(oltElem);
            curDevice += 1;

            // export the ONUs
            if (IncludeOnus)
            {
                // Output order is OLT, ONUs, links, domains, destinations. Import filters the
                // children by name, so it does not rely on this order.
                foreach (OnuTemplate onu in onus)
                {
                    XmlElement onuElem = element.OwnerDocument.CreateElement("ONU");
                    ExportOnu(onuElem, onu, mode);
                    element.AppendChild(onuElem);
                    curDevice += 1;
                }
            }

            // export the links
            foreach (LinkTemplate link in links)
            {
                XmlElement linkElem = element.OwnerDocument.CreateElement("Link");
                ExportLink(linkElem, link, mode);
                element.AppendChild(linkElem);
                curDevice += 1;
            }
            
            // export domains and dests
            if (IncludeDomains)
            {
                foreach (DomainTemplate domain in domains)
                {
                    XmlElement domainElem = element.OwnerDocument.CreateElement("Domain");
                    ExportDomain(domainElem, domain, mode);
                    element.AppendChild(domainElem);
                    curDevice += 1;
                }
                foreach (DestTemplate dest in dests)
                {
                    XmlElement destElem = element.OwnerDocument.CreateElement("Dest");
                    ExportDest(destElem, dest, mode);
                    element.AppendChild(destElem);
                    curDevice += 1;
                }
            }
        }

        /// <summary>
        /// Exports the PC network config to the given file, in XML format
        /// </summary>
        /// <param name="filename">File to export to</param>
        /// <param name="mode">Export mode that dictates OK and cancel behavior</param>
        public void ExportNetworkConfig(string filename, SystemSaverExportMode mode)
        {
            // Builds a new document whose Root element receives every device element; Save then
            // writes it to the given path.
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateElement("Root"));

            ExportNetworkConfig(document.DocumentElement, mode);

            document.Save(filename);
        }

        /// <summary>
        /// Imports the PC network config from the given XML element
        /// </summary>
        /// <param name="element">Element to import from</param>
        public void ImportNetworkConfig(XmlElement element)
        {
            // The sequence is lazy and is walked once by each filter below. Cast throws
            // InvalidCastException if the root has a child node that is not an element, such as an
            // XML comment.
            IEnumerable<XmlElement> elements = element.ChildNodes.Cast<XmlElement>();
            var oltElems = elements.Where(e => e.Name == "OLT").ToList();
            var onuElems = elements.Where(e => e.Name == "ONU").ToList();
            var linkElems = elements.Where(e => e.Name == "Link").ToList();
            var domainElems = elements.Where(e => e.Name == "Domain").ToList();
            var destElems = elements.Where(e => e.Name == "Dest").ToList();

            curDevice = 0;
            // When ONUs are included, links are counted twice because every link element is
            // imported in two passes. For example, 2 links and 3 ONUs with domains off gives
            // 1+2+3+2 = 8.
            numDevices = 1 + linkElems.Count;
            if (IncludeOnus) { numDevices += onuElems.Count + linkElems.Count; }
            if (IncludeDomains) { numDevices += domainElems.Count + destElems.Count; }

            // clear out the current dictionary
            xmlDomainIDToActual.Clear();

            // The finally block ends the batch update even when an import step throws partway
            // through.
            RootOlt.StartBatchUpdate();
            try
            {
                // import the OLT
                DisableOlt();

                // Only the first OLT element is read. If there is none, First throws, and the OLT
                // stays disabled from the step above.
                ImportOlt(oltElems.First());
                curDevice += 1;
                // The first link pass applies only settings types marked OltLinkSettingsAttribute,
                // and creates links missing from the network. This happens while the OLT is still
                // off.
                foreach (XmlElement linkElem in linkElems)
                {
                    ImportOltLink(linkElem);
                    curDevice += 1;
                }

                // Domains go before destinations because ImportDest finds each parent through the
                // map that ImportDomain fills.
                if (IncludeDomains)
                {
                    foreach (XmlElement domainElem in domainElems)
                    {
                        ImportDomain(domainElem);
                        curDevice += 1;
                    }
                    foreach (XmlElement destElem in destElems)
                    {
                        ImportDest(destElem);
                        curDevice += 1;
                    }
                }

                // link settings are done; we're safe to turn on now
                EnableOltIfNecessary();

                if (IncludeOnus)
                {
                    // onus can only be properly configured if they have registered after enabling
                    WaitForOnusToRegisterAfterEnable();

                    foreach (XmlElement onuElem in onuElems)
                    {
                        ImportOnu(onuElem);
                        curDevice += 1;
                    }
                    // The second link pass applies the OnuLinkSettingsAttribute settings after the
                    // ONUs are configured.
                    foreach (XmlElement linkElem in linkElems)
                    {
                        ImportOnuLink(linkElem);
                        curDevice += 1;
                    }
                }
            }
            finally
            {
                RootOlt.EndBatchUpdate();
            }
            
        }

        /// <summary>
        /// Sets the enabled flag to false and applies it at once, so the OLT is off while its own
        /// and its links' settings are rewritten.
        /// </summary>
        private void DisableOlt()
        {
            Log("Disabling OLT...");
            RootOlt.Enabled.Enabled = false;
            RootOlt.Enabled.Apply();
        }

        /// <summary>
        /// Applies the enabled state only if the flag is true at this point, after the OLT import.
        /// Otherwise the OLT is left off.
        /// </summary>
        private void EnableOltIfNecessary()
        {
            if (RootOlt.Enabled.Enabled) 
            {
                Log("Enabling OLT...");
                RootOlt.Enabled.Apply();
            }
        }

        /// <summary>
        /// Returns at once when the OLT was left disabled, so an import that keeps it off does not
        /// block here.
        /// </summary>
        private void WaitForOnusToRegisterAfterEnable()
        {
            if (!RootOlt.Enabled.Enabled) { return; }
            Log("Waiting for ONUs to register...");
            StateManager.WaitForLinkRegistrations();
        }

        /// <summary>
        /// Imports the PC network config from the given file
        /// </summary>
        /// <param name="filename">File to import from</param>
        public void ImportNetworkConfig(string filename)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            document.XmlResolver = null;
            document.Load(filename);

            ImportNetworkConfig(document.DocumentElement);
        }

        /// <summary>
        /// Raises the ProgressReady event
        /// </summary>
        /// <param name="e">Event args</param>
        protected virtual void OnProgressReady(SystemSaverProgressEventArgs e)
        {
            // The handler runs on the saver's calling thread, so a subscriber that touches UI must
            // marshal the call itself.
            if (ProgressReady != null)
            {
                ProgressReady(this, e);
            }
        }

        private int curDevice;
        /// <summary>
        /// Sends the counters as they are, then advances curOp. After StartOperations(2), the two
        /// messages report operation 0 of 2 and 1 of 2. Extra arguments are formatted into status
        /// with string.Format.
        /// </summary>
        private void Log(string status, params object[] args)
        {
            OnProgressReady(new SystemSaverProgressEventArgs(curDevice, numDevices, curOp, numOps, string.Format(status, args)));
            curOp += 1;
        }

        private int curOp;
        private int numOps;
        private int numDevices;
        /// <summary>
        /// Each per-device method calls this before its first Log, so the per-device bar restarts
        /// for every device.
        /// </summary>
        private void StartOperations(int numOps)
        {
            this.curOp = 0;
            this.numOps = numOps;
        }


        /// <summary>
        /// Reverts first and then exports, so the written values reflect the state after the revert
        /// chosen by the mode.
        /// </summary>
        private void ExportOlt(XmlElement element, SystemSaverExportMode mode)
        {
            StartOperations(2);

            Log("Reverting all provisioning on the OLT...");
            BatchOperationEngine.RevertAll(RootOlt, GetRevertProfile(RootOlt, mode));

            Log("Exporting OLT provisioning...");
            ImportExportEngine.ExportToElement(RootOlt, GetExportProfile(RootOlt, mode), element);
        }
        private void ExportOnu(XmlElement element, OnuTemplate onu, SystemSaverExportMode mode)
        {
            StartOperations(2);

            element.SetAttribute("MAC", onu.Mac.ToString());

            Log("Reverting all provisioning on ONU {0}...", onu.Mac);
            BatchOperationEngine.RevertAll(onu, GetRevertProfile(onu, mode));

            Log("Exporting ONU {0} provisioning...", onu.Mac);
            ImportExportEngine.ExportToElement(onu, GetExportProfile(onu, mode), element);
        }
        private void ExportLink(XmlElement element, LinkTemplate link, SystemSaverExportMode mode)
        {
            StartOperations(2);

            element.SetAttribute("MAC", link.Mac.ToString());
            // ParentONU is written only for links associated with an ONU.
            if (!link.Unassociated)
            {
                element.SetAttribute("ParentONU", link.Onu.Mac.ToString());
            }

            Log("Reverting all provisioning on Link {0}...", link.Mac);
            BatchOperationEngine.RevertAll(link, GetRevertProfile(link, mode));

            Log("Exporting Link {0} provisioning...", link.Mac);
            ImportExportEngine.ExportToElement(link, GetExportProfile(link, mode), element);
        }
        private void ExportDomain(XmlElement element, DomainTemplate domain, SystemSaverExportMode mode)
        {
            StartOperations(2);

            element.SetAttribute("ID", domain.DomainID.ToString());

            Log("Reverting all provisioning on domain {0}...", domain.DomainID);
            BatchOperationEngine.RevertAll(domain, GetRevertProfile(domain, mode));

            Log("Exporting domain {0} provisioning...", domain.DomainID);
            ImportExportEngine.ExportToElement(domain, GetExportProfile(domain, mode), element);
        }
        private void ExportDest(XmlElement element, DestTemplate dest, SystemSaverExportMode mode)
        {
            StartOperations(2);

            element.SetAttribute("ID", dest.DestID.ToString());
            element.SetAttribute("ParentDomain", dest.Domain.DomainID.ToString());

            Log("Reverting all provisioning on destination {0}...", dest.DestID);
            BatchOperationEngine.RevertAll(dest, GetRevertProfile(dest, mode));

            Log("Exporting destination {0} provisioning...", dest.DestID);
            ImportExportEngine.ExportToElement(dest, GetExportProfile(dest, mode), element);
        }

        /// <summary>
        /// RevertAllSaveAll selects every template and RevertDirtySaveAll only dirty ones.
        /// RevertNoneSaveChanged leaves the profile empty, so RevertAll receives nothing. The goto
        /// statements share that final return, and an unlisted mode throws NotSupportedException.
        /// </summary>
        private static ImportExportProfile GetRevertProfile(FirstClassDeviceTemplate device, SystemSaverExportMode mode)
        {
            ImportExportProfile profile = new ImportExportProfile();
            switch (mode)
            {
                case SystemSaverExportMode.RevertAllSaveAll:
                    profile.LoadAllFromDevice(device);
                    goto case SystemSaverExportMode.RevertNoneSaveChanged;
                case SystemSaverExportMode.RevertDirtySaveAll:
                    profile.LoadAllFromDevice(device, t => t.Dirty);
                    goto case SystemSaverExportMode.RevertNoneSaveChanged;
                case SystemSaverExportMode.RevertNoneSaveChanged:
                    return profile;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Both SaveAll modes export every template. RevertNoneSaveChanged exports only templates
        /// that have been reverted at least once.
        /// </summary>
        private static ImportExportProfile GetExportProfile(FirstClassDeviceTemplate device, SystemSaverExportMode mode)
        {
            ImportExportProfile profile = new ImportExportProfile();
            switch (mode)
            {
                case SystemSaverExportMode.RevertAllSaveAll:
                case SystemSaverExportMode.RevertDirtySaveAll:
                    profile.LoadAllFromDevice(device);
                    break;
                case SystemSaverExportMode.RevertNoneSaveChanged:
                    profile.LoadAllFromDevice(device, t => t.HasRevertedAtLeastOnce);
                    break;
                default:
                    throw new NotSupportedException();
            }
            return profile;
        }

        /// <summary>
        /// Import always covers every template of the device, whatever mode the file was written
        /// with.
        /// </summary>
        private static ImportExportProfile GetImportProfile(FirstClassDeviceTemplate device)
        {
            ImportExportProfile profile = new ImportExportProfile();
            profile.LoadAllFromDevice(device);
            return profile;
        }

        private void ImportOlt(XmlElement deviceElement)
        {
            StartOperations(2);

            Log("Importing OLT {0}...", RootOlt.Mac);
            List<DeviceTemplate> dirtyTemplate = ImportExportEngine.ImportFromElement(RootOlt, GetImportProfile(RootOlt), deviceElement);
            // Any OltEnabledTemplate is dropped from the apply list, so this step cannot turn the
            // OLT on before the links and domains are set. EnableOltIfNecessary applies the
            // enabled state later.
            dirtyTemplate.RemoveAll(t => t is OltEnabledTemplate);

            Log("Applying OLT {0} provisioning...", RootOlt.Mac);
            BatchOperationEngine.ApplyAll(dirtyTemplate);
        }
        /// <summary>
        /// ONUs that are not found on the network are skipped and never created. MacAddress.Parse
        /// reads the MAC attribute written by ExportOnu.
        /// </summary>
        private void ImportOnu(XmlElement deviceElement)
        {
            StartOperations(2);

            MacAddress mac = MacAddress.Parse(deviceElement.GetAttribute("MAC"));
            OnuTemplate onu = RootOlt.FindOnu(mac);
            if (onu == null)
            {
                Log("Skipping ONU {0}, not found on network...", mac);
                return;
            }

            Log("Importing ONU {0}...", mac);
            List<DeviceTemplate> dirtyTemplates = ImportExportEngine.ImportFromElement(onu, GetImportProfile(onu), deviceElement);

            Log("Applying ONU {0} provisioning...", mac);
            BatchOperationEngine.ApplyAll(dirtyTemplates);
        }
        /// <summary>
        /// The condition limits the profile to one subset of settings types, so the same element
        /// can be imported twice with different subsets. A link missing on the first pass is added
        /// as preprovisioned and looked up again; if it still is not found, it is skipped.
        /// </summary>
        private void ImportLink(XmlElement deviceElement, Predicate<DeviceTemplate> condition)
        {
            StartOperations(2);

            MacAddress mac = MacAddress.Parse(deviceElement.GetAttribute("MAC"));
            LinkTemplate link = RootOlt.FindLink(mac);
            if (link == null)
            {
                Log("Link {0} not found on network, creating new...", mac);
                StateManager.AddPreprovisionedLink(mac);
                link = RootOlt.FindLink(mac);
                if (link == null)
                {
                    Log("Failed to create Link {0}, skipping...", mac);
                    return;
                }
            }
            else
            {
                Log("Importing Link {0}...", mac);
            }
            ImportExportProfile profile = new ImportExportProfile();
            profile.LoadAllFromDevice(link, condition);

            List<DeviceTemplate> dirtyTemplates = ImportExportEngine.ImportFromElement(link, profile, deviceElement);

            Log("Applying Link {0} provisioning...", mac);
            BatchOperationEngine.ApplyAll(dirtyTemplates);
        }
        private void ImportOltLink(XmlElement deviceElement)
        {
            ImportLink(deviceElement, t => t.GetType().GetCustomAttributes(typeof(OltLinkSettingsAttribute), false).Any());
        }
        private void ImportOnuLink(XmlElement deviceElement)
        {
            ImportLink(deviceElement, t => t.GetType().GetCustomAttributes(typeof(OnuLinkSettingsAttribute), false).Any());
        }
        /// <summary>
        /// Each path logs exactly three messages, matching the count declared here. A domain with
        /// the same ID is deleted and a fresh one is built; if the delete fails, the file's domain
        /// is not imported.
        /// </summary>
        private void ImportDomain(XmlElement deviceElement)
        {
            StartOperations(3);

            ushort id = ushort.Parse(deviceElement.GetAttribute("ID"));

            DomainTemplate existing = RootOlt.FindDomain(id);
            if (existing == null)
            {
                Log("Domain {0} not found on network, creating new...", id);
            }
            else
            {
                Log("Domain {0} found on network, deleting...", id);
                if (!StateManager.DeleteDomain(existing))
                {
                    Log("Failed to delete Domain {0}, skipping...", id);
                    return;
                }
            }

            DomainTemplate domain = new DomainTemplate(RootOlt);
            Log("Importing Domain {0}...", id);
            List<DeviceTemplate> dirtyTemplates = ImportExportEngine.ImportFromElement(domain, GetImportProfile(domain), deviceElement);

            Log("Applying Domain {0} provisioning...", id);
            BatchOperationEngine.ApplyAll(dirtyTemplates);

            // AddDomain may give the new domain an ID different from the file's, so the mapping
            // stores domain.DomainID after the add. If the add fails, nothing is recorded and that
            // domain's destinations are skipped.
            if (StateManager.AddDomain(domain))
            {
                xmlDomainIDToActual[id] = domain.DomainID;
            }
        }

        /// <summary>
        /// Maps domain IDs read from the file to the IDs of the domains created from them. It is
        /// cleared at the start of each import.
        /// </summary>
        private Dictionary<ushort, ushort> xmlDomainIDToActual = new Dictionary<ushort, ushort>();
        private void ImportDest(XmlElement deviceElement)
        {
            StartOperations(2);

            // The file's destination ID appears only in log messages; it is not passed to the new
            // DestTemplate.
            ushort destID = ushort.Parse(deviceElement.GetAttribute("ID"));
            ushort domainID = ushort.Parse(deviceElement.GetAttribute("ParentDomain"));
            if (!xmlDomainIDToActual.ContainsKey(domainID))
            {
                Log("Skipping Destination {0}, could not find parent domain...", destID);
                return;
            }

            DomainTemplate domain = RootOlt.FindDomain(xmlDomainIDToActual[domainID]);
            DestTemplate dest = new DestTemplate(domain);

            Log("Importing Destination {0}...", destID);
            List<DeviceTemplate> dirtyTemplates = ImportExportEngine.ImportFromElement(dest, GetImportProfile(dest), deviceElement);

            Log("Applying Destination {0} provisioning...", destID);
            BatchOperationEngine.ApplyAll(dirtyTemplates);

            // The result of AddDest is not checked, and progress continues either way.
            StateManager.AddDest(dest, domain);
        }
    }
}
