/*
 * Finds IPlugin implementations in DLL files and creates one instance of each. The list is built
 * on the first GetAllPlugins call and cached after that, so LoadLocalPlugins must be set before
 * that call to have any effect. Assemblies come from the "plugins" folder under the startup path
 * when that folder exists, and also from the startup folder itself when LoadLocalPlugins is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ixnedex.PcHostGui.Plugin;
using PcHostGui.Templates;

namespace PcHostGui
{
    public static class PluginHost
    {
        private static readonly string PluginFolderPath;
        public static bool LoadLocalPlugins { get; set; }

        static PluginHost()
        {
            PluginFolderPath = Path.Combine(Application.StartupPath, "plugins");
            plugins = null;
            LoadLocalPlugins = false;
        }

        #region Private Members
        private static List<IPlugin> plugins;
        #endregion

        #region Public Members
        public static IList<IPlugin> GetAllPlugins()
        {
            if (plugins == null)
            {
                // LoadPluginAssemblies is a lazy iterator, so each DLL is loaded only as
                // GetPlugins reaches it during enumeration.
                IEnumerable<Assembly> assemblies = LoadPluginAssemblies();
                plugins = GetPlugins(assemblies);
            }

            return plugins;
        }

        static IEnumerable<Assembly> LoadPluginAssemblies()
        {
            List<string> appFolders = new List<string>();
            
            // The startup folder is searched before the plugins folder, so plugins found there
            // come first in the list.
            if (LoadLocalPlugins)
                appFolders.Add(Application.StartupPath);

            if (Directory.Exists(PluginFolderPath))
                appFolders.Add(PluginFolderPath);

            foreach (string appFolder in appFolders)
            {
                foreach (string dll in Directory.GetFiles(appFolder, "*.dll"))
                {
                    Assembly asm = null;

                    try
                    {
                        asm = Assembly.LoadFrom(dll);
                    }
                    catch { }

                    if (asm != null)
                        yield return asm;
                }
            }
        }

        static List<IPlugin> GetPlugins(IEnumerable<Assembly> assemblies)
        {
            List<IPlugin> retPlugins = new List<IPlugin>();

            foreach (Assembly asm in assemblies)
            {
                // GetTypes throws on an assembly whose types cannot all be loaded; the types
                // that did load are still scanned.
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }

                foreach (Type type in types)
                {
                    // The null check is needed because ReflectionTypeLoadException.Types holds
                    // null entries for types that failed to load.
                    if (type != null && type != typeof(IPlugin) && !type.IsAbstract &&
                        typeof(IPlugin).IsAssignableFrom(type))
                    {
                        // Requires a public parameterless constructor. Abstract types and
                        // interfaces that implement IPlugin are skipped.
                        retPlugins.Add((IPlugin)Activator.CreateInstance(type));
                    }
                }
            }

            return retPlugins;
        }
        #endregion
    }
}
