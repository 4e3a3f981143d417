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

            foreach (Type type in types.OrderBy(t => t.FullName))
            {
                if (type.IsAbstract || !typeof(TemplatedControl).IsAssignableFrom(type))
                    continue;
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
                    if (!map.ContainsKey(templateType))
                        map[templateType] = type;
                }
            }
            return map;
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
