namespace SyvoRix.VS10X.Common
{
    using EnvDTE;
    using EnvDTE80;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Text;

    /// <summary>
    /// Gives the code of a text buffer the IDE's automation object and the extension's options.
    /// </summary>
    public class DteAdapter
    {
        public DTE2 DTE2 { get; private set; }
        public OptionsService OptionsService { get; private set; }

        public DteAdapter(ITextBuffer textBuffer)
        {
            DTE2 = Package.GetGlobalService(typeof(DTE)) as DTE2;
            OptionsService = new OptionsService();
        }
    }
}
