namespace SyvoRix.VS10X.Common
{
    using System;
    using Microsoft.Win32;
    using SyvoRix.VS10X.EditorViewEnhancer.Properties;

    /// <summary>
    /// The options stored in the settings key that decide whether taggers are made.
    /// </summary>
    public class OptionsService
    {
        /// <summary>
        /// On unless the ClassNameHighlightEnabled value holds 0.
        /// </summary>
        public bool ClassNameHighlightEnabled
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(Resources.regkey, false))
                {
                    try
                    {
                        return key == null || Convert.ToInt32(key.GetValue("ClassNameHighlightEnabled", 1)) != 0;
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                        return true;
                    }
                }
            }
        }
    }
}
