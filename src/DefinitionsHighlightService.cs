#nullable disable
#pragma warning disable IDE1006 // Naming Styles
using System.Runtime.InteropServices;
using SyvoRix.VS10X.Common;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    /// <summary>
    /// Defines the sdk service interface. The service type is used to reference the service in 
    /// calls to IVsShell.LoadPackageService.
    /// </summary>
    [Guid("14C3668E-773A-4F39-8F2A-C2C3499A25CE")]
    public interface IDefinitionsHighlightService
    {
        /// <summary>
        /// The ShowOptions name opens FInfo; FOptions is opened by ShowCustomize.
        /// </summary>
        void ShowOptions();
        void ShowCustomize();
    }

    /// <summary>
    /// The service's type id, under which the package promotes the service and callers ask for it.
    /// </summary>
    [Guid("2270536E-2B4E-4F6A-9C7C-C774B997B8E5")]
    public interface SID_DefinitionsHighlightService
    {
    }

    /// <summary>
    /// Defines the service type as a managed type and implements the service interface.
    /// </summary>
    public class DefinitionsHighlightService : IDefinitionsHighlightService
    {
        public void ShowOptions()
        {
            var frmInfo = new FInfo();
            // ShowDialog is modal, so the caller waits until the form closes.
            frmInfo.ShowDialog();
        }

        public void ShowCustomize()
        {
            var frmOptions = new FOptions();
            frmOptions.ShowDialog();
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
