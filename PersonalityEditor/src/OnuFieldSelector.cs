/*
 * Holds one named selector made of five byte settings: reference count, layer select, dword
 * offset, bit offset and bit width. The settings stay writable after construction, while the name
 * is set only by a constructor. The parameterless constructor gives "Unknown" and zeros.
 */
namespace PersonalityEditor {
    using SharedControls.Panels;

    public class OnuFieldSelector : IOnuFieldSelector {
        public byte ReferenceCount { get; set; }
        public byte LayerSelect { get; set; }
        public byte DWordOffset { get; set; }
        public byte BitOffset { get; set; }
        public byte BitWidth { get; set; }
        public string Name { get; private set; }

        public OnuFieldSelector() : this("Unknown", 0, 0, 0, 0, 0) { }

        public OnuFieldSelector(string name, byte referenceCount, byte layerSelect, byte dwordOffset, byte bitOffset, byte bitWidth) {
            Name = name;
            ReferenceCount = referenceCount;
            LayerSelect = layerSelect;
            DWordOffset = dwordOffset;
            BitOffset = bitOffset;
            BitWidth = bitWidth;
        }

        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// The index argument is ignored, so every index gives the same Name as ToString().
        /// </summary>
        public string ToString(int index) {
            return Name;
        }
    }
}
