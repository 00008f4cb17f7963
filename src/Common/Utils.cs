namespace SyvoRix.VS10X.Common
{
    using System;
    using System.Globalization;
    using EnvDTE80;
    using Microsoft.VisualStudio.Text.Editor;
    using Microsoft.Win32;
    using SyvoRix.VS10X.EditorViewEnhancer.Properties;

    public static class Utils
    {
        private const int TrialDays = 35;
        private const string TrialStartFormat = "yyyy-MM-dd";

        /// <summary>
        /// True when the view has more lines than the MaxLineCount setting of the Availability tab.
        /// </summary>
        public static bool TextViewExceedsMaxSizeCountLimit(ITextView textView)
        {
            var maxLineCount = 20000;
            using (var key = Registry.CurrentUser.OpenSubKey(Resources.regkey, false))
            {
                if (key != null)
                {
                    try
                    {
                        maxLineCount = Convert.ToInt32(key.GetValue("MaxLineCount", 20000));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
            }
            return textView.TextSnapshot.LineCount > maxLineCount;
        }

        /// <summary>
        /// The trial counter: the days since the first use, which the first call records as "TS".
        /// It is negative when the record can't be read or lies in the future. "TL" gets the
        /// trial days left, 0 once they are over or the record is bad.
        /// </summary>
        public static int IsStreamOkay(DTE2 dte2)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(Resources.regkey))
                {
                    var recorded = key.GetValue("TS");
                    if (recorded == null)
                    {
                        recorded = DateTime.Today.ToString(TrialStartFormat, CultureInfo.InvariantCulture);
                        key.SetValue("TS", recorded);
                    }

                    DateTime firstUse;
                    var days = -1;
                    if (DateTime.TryParseExact(recorded as string, TrialStartFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse))
                        days = (DateTime.Today - firstUse).Days;

                    key.SetValue("TL", days < 0 ? 0 : Math.Max(0, TrialDays - days));
                    return days;
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
                return -1;
            }
        }
    }
}
