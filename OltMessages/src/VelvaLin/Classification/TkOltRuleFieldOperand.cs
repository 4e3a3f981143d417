namespace VelvaLin.Classification;


/// <summary>
/// Field operands for the rules that manipulate output fields
/// </summary>
[CommentAttribute("Field operands for the rules that manipulate output fields")]
public enum TkOltRuleFieldOperand : byte
{
    /// <summary>
    /// TPID of VLAN 0
    /// </summary>
    [CommentAttribute("TPID of VLAN 0")]
    Vlan0Tpid = 0x0,

    /// <summary>
    /// CoS of VLAN 0
    /// </summary>
    [CommentAttribute("CoS of VLAN 0")]
    Vlan0Cos = 0x1,

    /// <summary>
    /// VID of VLAN 0
    /// </summary>
    [CommentAttribute("VID of VLAN 0")]
    Vlan0Vid = 0x2,

    /// <summary>
    /// CoS and VID of VLAN 0
    /// </summary>
    [CommentAttribute("CoS and VID of VLAN 0")]
    Vlan0CosAndVid = 0x3,

    /// <summary>
    /// TPID of VLAN 1
    /// </summary>
    [CommentAttribute("TPID of VLAN 1")]
    Vlan1Tpid = 0x4,

    /// <summary>
    /// CoS of VLAN 1
    /// </summary>
    [CommentAttribute("CoS of VLAN 1")]
    Vlan1Cos = 0x5,

    /// <summary>
    /// VID of VLAN 1
    /// </summary>
    [CommentAttribute("VID of VLAN 1")]
    Vlan1Vid = 0x6,

    /// <summary>
    /// CoS and VID of VLAN 1
    /// </summary>
    [CommentAttribute("CoS and VID of VLAN 1")]
    Vlan1CosAndVid = 0x7
}
