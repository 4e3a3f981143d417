using System;
using System.Linq;
using System.Reflection;

namespace SharedControls
{
    /// <summary>
    /// The types of an assembly that can be loaded on this runtime. This assembly also holds WPF
    /// windows; where PresentationFramework is missing (Mono) those types fail to load, and
    /// Assembly.GetTypes throws although the WinForms types load fine.
    /// </summary>
    internal static class LoadableTypes
    {
        public static Type[] Get(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }
    }
}
