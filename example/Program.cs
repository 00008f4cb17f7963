using System;
using SyvoRix.VS10X.EditorViewEnhancer;

namespace Example
{
    /// <summary>
    /// Does the IDE's part for what runs outside it: the package's Customize command calls
    /// ShowCustomize on the service; with the argument "info", ShowOptions is called instead.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            IDefinitionsHighlightService service = new DefinitionsHighlightService();
            if (args.Length > 0 && args[0] == "info")
                service.ShowOptions();
            else
                service.ShowCustomize();
        }
    }
}
