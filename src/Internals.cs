/*
 * Holds the package and command-set GUIDs both as string constants, which attributes need, and as
 * parsed Guid values, plus the customize command's id.
 */
namespace SyvoRix.VS10X.EditorViewEnhancer
{
    internal static class Guids
    {
        public const string guidEvePkgString = "D109A7C9-3C09-4280-A988-47F8F5C7331D";
        public const string guidVS10xCmdSetString = "70052096-E95E-4FAA-8BA8-DE1B0EB21B62";

        public static readonly System.Guid guidEvePkg = new System.Guid(guidEvePkgString);
        public static readonly System.Guid guidVS10xCmdSet = new System.Guid(guidVS10xCmdSetString);
    };

    internal static class CmdIDs
    {
        public const int cmdidCustomizeEve = 0x300;
    };
}
