/*
 * Gives each text view one XFcm, kept in the view's property bag, so later calls for that view
 * return the first instance.
 */
using SyvoRix.VS10X.Common;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Utilities;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    public static class XFcmAccessor
    {
        public static XFcm GetXFcmForView(IWpfTextView textView, ITextDocumentFactoryService textDocumentFactoryService, ITextSearchService textSearchService)
        {
            // The adapter supplies the DTE2 and is built on every call.
            var da = new DteAdapter(textView.TextBuffer);

            //
            // get singleton instance
            //
            return textView.Properties.GetOrCreateSingletonProperty(() => new XFcm(textView, da.DTE2, textDocumentFactoryService, textSearchService));
        }
    }
}
