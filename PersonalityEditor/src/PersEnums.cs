/*
 * Declares the editor's enumerations: chip kind, which uses ulong as its base type, command error
 * codes 0 to 9 with OK as zero, user modes, and validation severity.
 */
namespace PersonalityEditor
{
    public enum ChipType : ulong
    {
        Onu = 0,
        Olt = 1
    }

    public enum CmdError
    {
        OK = 0,
        Unspecified = 1,
        Parsing = 2,
        IO = 3,
        TkpTkfMismatch = 4,
        KeyOrValue = 5,
        SerialUpload = 6,
        SerialVerification = 7,
        SerialDownload = 8,
        HostUpload = 9
    }

    public enum ModeType
    {
        User = 0,
        Expert = 1,
        Author = 2
    }

    /// <summary>
    /// The numeric values rise with severity, from Success at 0 to Error at 2.
    /// </summary>
    public enum ValidationResultSeverity
    {
        Success = 0,
        Warning = 1,
        Error = 2
    }
}
