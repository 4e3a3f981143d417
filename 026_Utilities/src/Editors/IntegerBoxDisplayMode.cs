using System;

namespace Utilities.Editors
{
    public enum IntegerBoxDisplayMode 
    {
        Decimal,
        Hex
    }    
}
