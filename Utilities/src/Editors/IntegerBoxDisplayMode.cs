using System;

namespace Utilities.Editors
{
    public enum IntegerBoxDisplayMode 
    {
        Decimal,
        Hex,
        // The value's bytes one by one: "1.2" / "01 02" for 258 (IntegerBox).
        DecSplitBytes,
        HexSplitBytes,
        Hexadecimal = Hex
    }    
}
