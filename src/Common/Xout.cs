namespace SyvoRix.VS10X.Common
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Writes the extension's log lines to the trace output.
    /// </summary>
    public static class Xout
    {
        private const string Category = "VS10x";

        public static void LogExc(Exception ex)
        {
            LogExc(string.Empty, ex);
        }

        public static void LogExc(string message, Exception ex)
        {
            var text = ex == null ? message : (message.Length > 0 ? message + ": " : string.Empty) + ex;
            Trace.WriteLine("ERROR " + text, Category);
        }

        public static void LogInf(string format, params object[] args)
        {
            LogInf(false, format, args);
        }

        /// <summary>
        /// An indented line continues the one logged before it.
        /// </summary>
        public static void LogInf(bool indent, string format, params object[] args)
        {
            var text = args.Length > 0 ? string.Format(format, args) : format;
            Trace.WriteLine((indent ? "    " : string.Empty) + text, Category);
        }
    }
}
