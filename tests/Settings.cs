using System;
using System.Linq;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Win32;
using SyvoRix.VS10X.EditorViewEnhancer;
using Xunit;

// The tests share the settings key and open modal dialogs: none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts and ends with no settings key.
    /// </summary>
    public abstract class SettingsTest : IDisposable
    {
        protected static readonly string KeyName =
            new ResourceManager("SyvoRix.VS10X.EditorViewEnhancer.Properties.Resources", typeof(FOptions).Assembly).GetString("regkey");

        protected SettingsTest()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        }

        protected static void Store(string name, object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(KeyName))
                key.SetValue(name, value);
        }

        protected static object Stored(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyName))
                return key == null ? null : key.GetValue(name);
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Calls show, which opens a modal dialog, and hands the dialog to act once it is open;
        /// act must close it. If the dialog has not opened within 10 s, every open form is closed and
        /// the test fails.
        /// </summary>
        protected static void Drive<T>(Action show, Action<T> act) where T : Form
        {
            Exception failure = null;
            var ticks = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (form == null && ++ticks < 100)
                        return;
                    timer.Stop();
                    if (form == null)
                    {
                        failure = new TimeoutException(typeof(T).Name + " did not open");
                        foreach (var open in Application.OpenForms.Cast<Form>().ToArray())
                            open.Close();
                        return;
                    }
                    // Posted, so that act runs outside the timer's handler.
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            act(form);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                            form.Close();
                        }
                    }));
                };
                timer.Start();
                show();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }
}
