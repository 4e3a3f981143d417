/*
 * Exports and imports a device's template tree as XML, with an ImportExportProfile choosing which
 * templates take part. Both directions work the same way. Under a shared lock they install
 * Template's global before and after hooks, run the tree's ToXml or FromXml, and then clear the
 * hooks. Every template reported to the after hook is collected into a list that is returned. The
 * file-based methods wrap the element-based ones: Export builds a document with a "Root" element
 * and saves it, and Import loads the file with no XML resolver and passes on its document element.
 */
using System.Collections.Generic;
using System.Xml;
using PcHostGui.Templates;
using System.Windows.Forms;
using System.IO;

namespace PcHostGui
{
    public static class ImportExportEngine
    {
        /// <summary>
        /// Path of a "configs" folder beneath the application's startup directory.
        /// </summary>
        public static readonly string NetworkSavesFolder = Path.Combine(Application.StartupPath, "configs");

        /// <summary>
        /// Writes the target's subtree into element and returns the templates the after-save hook
        /// reported, in the order the hook fired. Each one is cast to DeviceTemplate, so any other
        /// Template type reaching the hook throws InvalidCastException.
        /// </summary>
        public static List<DeviceTemplate> ExportToElement(FirstClassDeviceTemplate target, ImportExportProfile profile, XmlElement element)
        {
            var saved = new List<DeviceTemplate>();

            // The save hooks are global statics, so the lock keeps two exports or imports from
            // setting them at once. They are reset even if ToXml throws.
            lock (Template.GlobalFunctionLock)
            {
                // The result of the profile's IsIncluded check is what the before-save hook hands
                // back for each template that ToXml offers.
                Template.GlobalBeforeXmlSave = t => profile.IsIncluded(t);
                Template.GlobalAfterXmlSave = t => saved.Add((DeviceTemplate)t);
                try
                {
                    target.ToXml(element);
                }
                finally
                {
                    Template.GlobalBeforeXmlSave = null;
                    Template.GlobalAfterXmlSave = null;
                }
            }

            return saved;
        }
        public static List<DeviceTemplate> Export(FirstClassDeviceTemplate target, ImportExportProfile profile, string fileName)
        {
            var document = new XmlDocument();
            // An XmlDocument starts with no root, so DocumentElement would be null without this
            // element.
            document.AppendChild(document.CreateElement("Root"));

            var saved = ExportToElement(target, profile, document.DocumentElement);

            // Save runs only if ExportToElement returned normally, so a failed export writes no
            // file.
            document.Save(fileName);

            return saved;
        }

        /// <summary>
        /// Mirrors ExportToElement for loading: the profile check runs in the before-load hook, and
        /// loaded collects each template the after-load hook reports.
        /// </summary>
        public static List<DeviceTemplate> ImportFromElement(FirstClassDeviceTemplate target, ImportExportProfile profile, XmlElement element)
        {
            var loaded = new List<DeviceTemplate>();
            
            lock (Template.GlobalFunctionLock)
            {
                Template.GlobalBeforeXmlLoad = t => profile.IsIncluded(t);
                Template.GlobalAfterXmlLoad = t => loaded.Add((DeviceTemplate)t);
                try
                {
                    target.FromXml(element);
                }
                finally
                {
                    Template.GlobalBeforeXmlLoad = null;
                    Template.GlobalAfterXmlLoad = null;
                }
            }

            return loaded;
        }
        public static List<DeviceTemplate> Import(FirstClassDeviceTemplate target, ImportExportProfile profile, string fileName)
        {
            var document = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            document.XmlResolver = null;
            document.Load(fileName);

            // The file's root element, whatever its name, is handed to FromXml.
            return ImportFromElement(target, profile, document.DocumentElement);
        }
    }
}
