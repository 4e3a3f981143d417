using System.Collections.Generic;

namespace SharedControls.Panels
{
    /// <summary>
    /// The rules of one ONU port.
    /// </summary>
    public interface IOnuRuleList : IList<IOnuRule>
    {
    }
}
