using System;
using System.Collections.Generic;

namespace PcHostGui.Templates.Domain_Templates.Presets
{
    /// <summary>
    /// A preset input that is either a number range or a choice list; Type says which group of
    /// properties is meaningful.
    /// </summary>
    public class DomainPresetParameter
    {
        public DomainPresetParameterType Type { get; set; }
        public string Name { get; set; }

        // Only for Number
        public UInt64 Minimum { get; set; }
        public UInt64 Maximum { get; set; }
        public UInt64 Current { get; set; }

        // Only for Choice
        public List<string> Choices { get; set; }
        public bool RadioButtons { get; set; }
        public int CurrentChoice { get; set; }

        /// <summary>
        /// Numeric parameter; min, max and current are stored without checking that current lies in
        /// range.
        /// </summary>
        public DomainPresetParameter(string name, UInt64 min, UInt64 max, UInt64 current)
        {
            Type = DomainPresetParameterType.Number;
            Name = name;
            Minimum = min;
            Maximum = max;
            Current = current;
        } // public DomainPresetParameter(string name, UInt64 min, UInt64 max, UInt64 current)

        /// <summary>
        /// Choice parameter; the choices are copied, and current is an index into them that is not
        /// bounds-checked.
        /// </summary>
        public DomainPresetParameter(string name, IEnumerable<string> choices, bool radioButtons, int current)
        {
            Type = DomainPresetParameterType.Choice;
            Name = name;
            Choices = new List<string>(choices);
            RadioButtons = radioButtons;
            CurrentChoice = current;
        } // public DomainPresetParameter(string name, IEnumerable<string> choices, bool radioButtons, int current)
    } // public class DomainPresetParameter
} // namespace PcHostGui.Templates.Domain_Templates.Presets
