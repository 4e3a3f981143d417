using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PcHostGui.Panels;
using PcHostGui.Templates;

namespace PcHostGui
{
    /// <summary>
    /// Finds the panel of a settings template: the TemplatedControl whose public constructor takes
    /// that template type (the nearest base type counts too).
    /// </summary>
    public static class PanelRegistry
    {
        private static Dictionary<Type, Type> panelTypes;

        private static Dictionary<Type, Type> PanelTypes
        {
            get
            {
                if (panelTypes == null)
                    panelTypes = BuildMap();
                return panelTypes;
            }
        }

        private static Dictionary<Type, Type> BuildMap()
        {
            var map = new Dictionary<Type, Type>();
            Type[] types;
            try
            {
                types = typeof(TemplatedControl).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Without WPF (Mono) the WPF controls of the assembly cannot be loaded; the
                // others are still listed.
                types = ex.Types.Where(t => t != null).ToArray();
            }

            foreach (Type type in types)
            {
                try
                {
                    AddPanelType(map, type);
                }
                catch (Exception)
                {
                    // A panel whose fields are WPF types cannot be loaded without WPF (Mono).
                }
            }
            return map;
        }

        /// <summary>
        /// Maps the setting type that the panel's constructor takes to the panel.
        /// </summary>
        private static void AddPanelType(Dictionary<Type, Type> map, Type type)
        {
            if (type.IsAbstract || !typeof(TemplatedControl).IsAssignableFrom(type))
                return;
            foreach (ConstructorInfo ctor in type.GetConstructors())
            {
                ParameterInfo[] parameters = ctor.GetParameters();
                if (parameters.Length != 1)
                    continue;
                Type templateType = parameters[0].ParameterType;
                // A panel for any device (MultiTemplatedControl's own constructor) or for a
                // whole first-class device is not the panel of one setting.
                if (!typeof(DeviceTemplate).IsAssignableFrom(templateType) ||
                    templateType == typeof(DeviceTemplate) ||
                    typeof(FirstClassDeviceTemplate).IsAssignableFrom(templateType))
                    continue;
                // The first panel found (by name) wins when two take the same setting.
                Type existing;
                if (!map.TryGetValue(templateType, out existing) || string.CompareOrdinal(type.FullName, existing.FullName) < 0)
                    map[templateType] = type;
            }
        }

        /// <summary>
        /// The panel type for the template type, or null when none was written for it.
        /// </summary>
        public static Type GetPanelType(Type templateType)
        {
            for (Type t = templateType; t != null && t != typeof(object); t = t.BaseType)
            {
                Type panel;
                if (PanelTypes.TryGetValue(t, out panel))
                    return panel;
            }
            return null;
        }

        /// <summary>
        /// A new panel for the template, not yet finished (see FinishConstruction), or null.
        /// </summary>
        public static TemplatedControl CreatePanel(DeviceTemplate template)
        {
            Type panelType = GetPanelType(template.GetType());
            if (panelType == null)
                return null;
            return (TemplatedControl)Activator.CreateInstance(panelType, template);
        }
    }
}
