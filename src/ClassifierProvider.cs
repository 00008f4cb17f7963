/*
 * Two format definitions set how spans of two custom classification types look, reading bold,
 * italic, size, typeface and foreground colour from a per-user registry key and falling back to
 * fixed defaults when a value is missing or unreadable. Two view tagger providers, one for each
 * classification, pass their imported editor services to a shared helper. The helper rejects views
 * by size, buffer, content type and an enabled option before it builds a MyTagger. Once its
 * constructor checks pass, each MyTagger uses one DefinitionSpansFactory kept as a singleton
 * property of the text view. GetTags intersects the factory's stored span collection for its kind
 * with the requested spans, and factory change events are relayed through the tagger's TagsChanged
 * so the editor asks for tags again.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using SyvoRix.VS10X.Common;
using SyvoRix.VS10X.EditorViewEnhancer.Properties;
using EnvDTE;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Text.Tagging;
using Microsoft.VisualStudio.Utilities;
using Microsoft.Win32;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    #region Implementation

    /// <summary>
    /// Defines an editor format for the ClassDefClassification
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "CS10ClassDefClassification")]
    [Name("CS10ClassDefClassificationFormat")]
    [UserVisible(true)]
    [Order(After = Priority.High)]
    internal sealed class ClassDefFormatDefinition : ClassificationFormatDefinition
    {
        #region Public API

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassDefFormatDefinition"/> class.
        /// </summary>
        public ClassDefFormatDefinition()
        {
            // The whole constructor runs inside this try, so an unexpected exception is only
            // logged. Properties assigned before the failure keep their values and the rest stay
            // at the base class defaults.
            try
            {
                // UserVisible(true) exposes this format by its DisplayName in the user's font and
                // colour settings, and the ClassificationType attribute ties it to the
                // classification type exported by ClassDefClassifierProvider.
                DisplayName = "ClassDef";

                // The key path comes from the resources and is opened read-only under
                // HKEY_CURRENT_USER.
                string regpath = Properties.Resources.regkey;
                RegistryKey regkey = null;

                try
                {
                    regkey = Registry.CurrentUser.OpenSubKey(regpath, false);
                    if (regkey == null)
                    {
                        // If the key is missing it is created empty, so each later GetValue
                        // returns the default supplied at its call. If opening or creating fails,
                        // regkey stays null, every read below is skipped and all defaults apply.
                        regkey = Registry.CurrentUser.CreateSubKey(regpath);
                    }
                }
                catch (Exception ex)
                {
                    Xout.LogExc(ex);
                }

                // Class names default to bold. Flags are stored as integers and pass through Int16
                // to Boolean, so 0 gives false and any non-zero value gives true (2 gives true). A
                // non-numeric string throws, the empty catch swallows it, and the default is kept.
                var myIsBold = true;

                if (regkey != null)
                {
                    try
                    {
                        myIsBold = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("ClassNameBold", 1)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                IsBold = myIsBold;

                var myIsItalic = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsItalic = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("ClassNameItalic", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                IsItalic = myIsItalic;

                // The size flag defaults to off. In that case FontRenderingSize is never assigned
                // and the format keeps the base size.
                var myIsUserFontSize = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserFontSize = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("ClassNameUserSize", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserFontSize)
                {
                    // Sizes outside 5 to 50 fall back to 15. For example, a stored 60 becomes 15
                    // and a stored 12 is used as is.
                    var myFontSize = 15; // set default font size
                    myFontSize = Convert.ToInt16(regkey.GetValue("ClassNameSize", 15));
                    if (myFontSize < 5 || myFontSize > 50)
                    {
                        myFontSize = 15;
                    }
                    FontRenderingSize = myFontSize;
                }

                // A typeface is applied only when the flag is set and the stored name is
                // non-empty.
                var myIsUserTypeface = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserTypeface = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("ClassNameUserTypeface", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserTypeface)
                {
                    var mytypeface = string.Empty;
                    if (regkey != null)
                    {
                        try
                        {
                            mytypeface = Convert.ToString(regkey.GetValue("ClassNameTypeface", ""));
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                    }
                    if (mytypeface.Length > 0)
                    {
                        Typeface myTf = null;
                        try
                        {
                            // The stored string is passed to the WPF Typeface constructor as a
                            // family name. If construction throws, myTf stays null and
                            // FontTypeface is left untouched.
                            myTf = new Typeface(mytypeface);
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                        if (myTf != null)
                        {
                            FontTypeface = myTf;
                        }
                    }
                }

                // The colour override defaults to on, so with no registry values the foreground is
                // opaque ARGB 255, 238, 0, 0.
                var myIsUserColor = true;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserColor = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("ClassNameUserColor", 1)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserColor)
                {
                    var myAlpha = (byte)255;
                    var myAlphaR = (byte)238;
                    var myAlphaG = (byte)0;
                    var myAlphaB = (byte)0;

                    if (regkey != null)
                    {
                        try
                        {
                            // Alpha values below 40 are reset to 255. For example, 20 becomes 255
                            // and 128 stays 128.
                            myAlpha = Convert.ToByte(regkey.GetValue("ClassNameForeColorA", 255));
                            if (myAlpha < 40 || myAlpha > 255)
                            {
                                myAlpha = 255;
                            }
                            
                            // Convert.ToByte throws for values above 255 or below 0. The shared
                            // catch then ends the reads, so components read before the failure
                            // keep their stored values and the later ones keep their defaults. For
                            // example, if G holds 300, the stored A and R are used while G and B
                            // stay 0.
                            myAlphaR = Convert.ToByte(regkey.GetValue("ClassNameForeColorR", 238));
                            if (myAlphaR < 0 || myAlphaR > 255)
                            {
                                myAlphaR = 238;
                            }
                            
                            myAlphaG = Convert.ToByte(regkey.GetValue("ClassNameForeColorG", 0));
                            if (myAlphaG < 0 || myAlphaG > 255)
                            {
                                myAlphaG = 0;
                            }

                            myAlphaB = Convert.ToByte(regkey.GetValue("ClassNameForeColorB", 0));
                            if (myAlphaB < 0 || myAlphaB > 255)
                            {
                                myAlphaB = 0;
                            }
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                    }
                    // Color here is System.Windows.Media.Color, built from the four byte
                    // components in alpha, red, green, blue order.
                    ForegroundColor = Color.FromArgb(myAlpha, myAlphaR, myAlphaG, myAlphaB);
                }
                if (regkey != null)
                {
                    // The key is closed only on the normal path. An exception escaping to the
                    // outer catch skips this line.
                    regkey.Close();
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }
        #endregion
    }
    #endregion //Format definition

    #region Format definition

    /// <summary>
    /// Defines an editor format for the MethodDefClassification
    /// </summary>
    [Export(typeof(EditorFormatDefinition))]
    [ClassificationType(ClassificationTypeNames = "CS10MethodDefClassification")]
    [Name("CS10MethodDefClassificationFormat")]
    [UserVisible(true)]
    [Order(After = Priority.High)]
    internal sealed class MethodDefFormatDefinition : ClassificationFormatDefinition
    {
        #region Public API

        /// <summary>
        /// Initializes a new instance of the <see cref="MethodDefFormatDefinition"/> class.
        /// </summary>
        public MethodDefFormatDefinition()
        {
            // The steps match the class-name format, except that names are read with the
            // MethodName prefix and bold defaults to off.
            try
            {
                DisplayName = "MethodDef";

                string regpath = Properties.Resources.regkey;
                RegistryKey regkey = null;

                try
                {
                    regkey = Registry.CurrentUser.OpenSubKey(regpath, false);
                    if (regkey == null)
                    {
                        regkey = Registry.CurrentUser.CreateSubKey(regpath);
                    }
                }
                catch (Exception ex)
                {
                    Xout.LogExc(ex);
                }

                // Method names default to not bold, while class names default to bold. The other
                // defaults match, including the opaque 255, 238, 0, 0 colour.
                var myIsBold = false;

                if (regkey != null)
                {
                    try
                    {
                        myIsBold = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("MethodNameBold", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                IsBold = myIsBold;

                var myIsItalic = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsItalic = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("MethodNameItalic", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                IsItalic = myIsItalic;

                var myIsUserFontSize = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserFontSize = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("MethodNameUserSize", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserFontSize)
                {
                    var myFontSize = 15; // set default font size
                    // This uses the same 5 to 50 range with 15 as the fallback as the class-name
                    // size.
                    myFontSize = Convert.ToInt16(regkey.GetValue("MethodNameSize", 15));
                    if (myFontSize < 5 || myFontSize > 50)
                    {
                        myFontSize = 15;
                    }
                    FontRenderingSize = myFontSize;
                }

                var myIsUserTypeface = false;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserTypeface = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("MethodNameUserTypeface", 0)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserTypeface)
                {
                    var mytypeface = string.Empty;
                    if (regkey != null)
                    {
                        try
                        {
                            mytypeface = Convert.ToString(regkey.GetValue("MethodNameTypeface", ""));
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                    }
                    if (mytypeface.Length > 0)
                    {
                        Typeface myTf = null;
                        try
                        {
                            myTf = new Typeface(mytypeface);
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                        if (myTf != null)
                        {
                            FontTypeface = myTf;
                        }
                    }
                }

                var myIsUserColor = true;
                if (regkey != null)
                {
                    try
                    {
                        myIsUserColor = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("MethodNameUserColor", 1)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                }
                if (myIsUserColor)
                {
                    var myAlpha = (byte)255;
                    var myAlphaR = (byte)238;
                    var myAlphaG = (byte)0;
                    var myAlphaB = (byte)0;

                    if (regkey != null)
                    {
                        try
                        {
                            // The same alpha floor of 40 applies here. A conversion failure in any
                            // component stops the rest of the reads, as in the class-name format.
                            myAlpha = Convert.ToByte(regkey.GetValue("MethodNameForeColorA", 255));
                            if (myAlpha < 40 || myAlpha > 255)
                            {
                                myAlpha = 255;
                            }
                            
                            myAlphaR = Convert.ToByte(regkey.GetValue("MethodNameForeColorR", 238));
                            if (myAlphaR < 0 || myAlphaR > 255)
                            {
                                myAlphaR = 238;
                            }
                            
                            myAlphaG = Convert.ToByte(regkey.GetValue("MethodNameForeColorG", 0));
                            if (myAlphaG < 0 || myAlphaG > 255)
                            {
                                myAlphaG = 0;
                            }

                            myAlphaB = Convert.ToByte(regkey.GetValue("MethodNameForeColorB", 0));
                            if (myAlphaB < 0 || myAlphaB > 255)
                            {
                                myAlphaB = 0;
                            }
                        }
                        catch
                        {
                            // if we have ex, just use defaults
                        }
                    }
                    // The colour is assigned only when MethodNameUserColor is non-zero or absent.
                    // Otherwise the base foreground is kept.
                    ForegroundColor = Color.FromArgb(myAlpha, myAlphaR, myAlphaG, myAlphaB);
                }
                if (regkey != null)
                {
                    regkey.Close();
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }
        #endregion
    }
    #endregion //Format definition

    #region Tagger

    /// <summary>
    /// This tagger serves one view and one definition kind. If its constructor returns before the
    /// factory is created, GetTags yields nothing for the tagger's whole life.
    /// </summary>
    public class MyTagger : ITagger<ClassificationTag>
    {
        #region Private Members

        /// <summary>
        /// This is shared through the view's property bag with the other kind's tagger on the same
        /// view. It is null whenever the constructor exits early.
        /// </summary>
        private DefinitionSpansFactory _definitionsSpansFactory;
        /// <summary>
        /// This chooses which span collection and which classification type GetTags uses.
        /// </summary>
        private DefinitionClassification _classif;

        #endregion

        #region Constructors

        public MyTagger(
            ITextView textView,
            IClassificationTypeRegistryService classificationRegistry,
            ITextSearchService textSearchService,
            ITextDocumentFactoryService textDocumentFactoryService,
            DefinitionClassification classif
            )
        {
            // The kind is stored before the try, so it is set even when a later check returns
            // early.
            _classif = classif;

            try
            {
                var dteAdapter = new DteAdapter(textView.TextBuffer);
                // If no DTE2 is available, the constructor returns and the factory stays null,
                // which disables the tagger.
                if (dteAdapter.DTE2 == null)
                {
                    return;
                }

                // The integer from Utils.IsStreamOkay is used only in the check further down, and
                // it can be overwritten with 0 by the date comparison.
                int iram = Utils.IsStreamOkay(dteAdapter.DTE2);

                var ak = string.Empty;
                RegistryKey myKey = null;

                try
                {
                    // Unlike the other reads in this file, the key is opened here with write
                    // access. If it is missing, it is created.
                    myKey = Registry.CurrentUser.OpenSubKey(Properties.Resources.regkey, true);
                    if (myKey == null)
                    {
                        myKey = Registry.CurrentUser.CreateSubKey(Properties.Resources.regkey);
                    }
                }
                catch (Exception ex)
                {
                    Xout.LogExc(ex);
                }
                if (myKey != null)
                {
                    try
                    {
                        // The AK value is read as a string. If it is missing or unreadable, ak
                        // stays empty and the parsing step below is skipped.
                        ak = Convert.ToString(myKey.GetValue("AK", string.Empty));
                    }
                    catch
                    {
                        // no ex
                    }
                    myKey.Close();
                }

                bool isInCS10 = false;

                // using this assembly, we can work with CS10
                Assembly csdll = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.FullName.StartsWith("SyvoRix.CodeSMART10.Connector"));
                // The loaded assemblies are searched by a full-name prefix. If one matches,
                // isInCS10 becomes true only when the file's product name equals the fixed string
                // exactly.
                if (csdll != default(Assembly))
                {
                    var fi = FileVersionInfo.GetVersionInfo(csdll.Location);
                    isInCS10 = fi.ProductName.Equals("CodeSMART 10");
                }

                var codeMapAdm = new CodeMap.CodeMapAdm(1);
                CodeMap.CodeMapAd codeMapAd = null;
                var compare = 0;
                if (ak.Length > 0)
                {
                    // StrToAd parses the stored string. A null result leaves compare at 0, as if
                    // no value had been stored.
                    codeMapAd = codeMapAdm.StrToAd(ak);
                    if (codeMapAd != null)
                    {
                        // DateTime.Compare is positive when EDate is later than now, which forces
                        // iram to 0 and so inside the accepted range. It is negative when EDate
                        // has passed.
                        compare = DateTime.Compare(codeMapAd.EDate, DateTime.Now);
                        if (compare > 0)
                        {
                            iram = 0;
                        }
                    }
                }

                var numc = 100;
                // numc works out to 100 - 65 = 35, the upper bound for iram in the check below.
                numc = numc - 65;

                // Since && binds tighter than ||, this reads as (!isInCS10 && (iram < 0 || iram >
                // 35)) || compare < 0. For example, with isInCS10 false, iram 40 and compare 0, it
                // returns. With compare 1, iram was reset to 0 and it continues. With isInCS10
                // true and compare 0, it continues for any iram. A negative compare always
                // returns.
                if (!isInCS10 && (iram < 0 || iram > numc) || compare < 0)
                {
                    return;
                }

                string regpath = Properties.Resources.regkey;
                RegistryKey regkey = null;

                try
                {
                    regkey = Registry.CurrentUser.OpenSubKey(regpath, false);
                    if (regkey == null)
                    {
                        regkey = Registry.CurrentUser.CreateSubKey(regpath);
                    }
                }
                catch (Exception ex)
                {
                    Xout.LogExc(ex);
                }

                // Skipping single-line properties defaults to on. The value only reaches the
                // factory's constructor.
                var skipSingleLineProps = true;
                if (regkey != null)
                {
                    try
                    {
                        skipSingleLineProps = Convert.ToBoolean(Convert.ToInt16(regkey.GetValue("SkipSingleLineProperties", 1)));
                    }
                    catch
                    {
                        // if we have ex, just use defaults
                    }
                    // The key is closed before the factory is created, since only this one value
                    // is needed.
                    regkey.Close();
                }
                // GetOrCreateSingletonProperty keys the view property by type, so the class and
                // method taggers on one view share a single factory. The skipSingleLineProps value
                // of whichever tagger is created first is the one used.
                _definitionsSpansFactory = textView.Properties.GetOrCreateSingletonProperty(
                    () => new DefinitionSpansFactory(textView, classificationRegistry, textSearchService, textDocumentFactoryService, skipSingleLineProps)
                    );
                // Each tagger subscribes to the shared factory, so one factory event reaches both
                // the class and the method tagger of the view.
                _definitionsSpansFactory.TagsChanged += definitionsSpansProvider_TagsChanged;
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// The handler is copied to a local so a subscriber removed between the null check and the
        /// call cannot cause a null invocation. The event is re-raised with this tagger as sender.
        /// </summary>
        void definitionsSpansProvider_TagsChanged(object sender, SnapshotSpanEventArgs e)
        {
            var handler = TagsChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// As an iterator, this runs only when the editor enumerates the result. It yields nothing
        /// when the factory is null, not yet initialized, or the request is empty.
        /// </summary>
        IEnumerable<ITagSpan<ClassificationTag>> ITagger<ClassificationTag>.GetTags(NormalizedSnapshotSpanCollection spans)
        {
            if (_definitionsSpansFactory != null && _definitionsSpansFactory.IsInitialized)
            {
                if (spans != null && spans.Count > 0)
                {
                    // Each tagger was built for one kind, so only one of the two branches below
                    // yields tags.
                    if (_classif == DefinitionClassification.ClassDef)
                    {
                        if (_definitionsSpansFactory.NsscClassDefNames.Count > 0)
                        {
                            NormalizedSnapshotSpanCollection nsscClsDfTagSpans = null;
                            try
                            {
                                // The stored collection is passed by ref, so this call may replace
                                // the factory's field. The first requested span's snapshot is the
                                // target, since all spans in a normalized collection share one
                                // snapshot.
                                nsscClsDfTagSpans = Support.GetOverlappedNssc(
                                    ref _definitionsSpansFactory.NsscClassDefNames, spans[0].Snapshot, spans, SpanTrackingMode.EdgeExclusive);
                            }
                            catch (Exception ex)
                            {
                                Xout.LogExc(ex);
                            }
                            // If the overlap call threw, the collection is still null and nothing
                            // is yielded for this request.
                            if (nsscClsDfTagSpans != null)
                            {
                                foreach (var span in nsscClsDfTagSpans)
                                {
                                    TagSpan<ClassificationTag> tagSpan = null;
                                    try
                                    {
                                        // A failure building one tag is swallowed and only that
                                        // span is skipped. The rest are still yielded.
                                        tagSpan = new TagSpan<ClassificationTag>(
                                            span, new ClassificationTag(_definitionsSpansFactory.ClassDefClassificationType));
                                    }
                                    catch
                                    {
                                        // no ex
                                    }
                                    if (tagSpan != null)
                                    {
                                        yield return tagSpan;
                                    }
                                }
                            }
                        }
                    }

                    // This mirrors the class branch, using the method-name spans and the method
                    // classification type.
                    if (_classif == DefinitionClassification.MethodDef)
                    {
                        if (_definitionsSpansFactory.NsscMethodDefNames.Count > 0)
                        {
                            NormalizedSnapshotSpanCollection nsscMthdDfTagSpans = null;
                            try
                            {
                                nsscMthdDfTagSpans = Support.GetOverlappedNssc(
                                    ref _definitionsSpansFactory.NsscMethodDefNames, spans[0].Snapshot, spans, SpanTrackingMode.EdgeExclusive);
                            }
                            catch (Exception ex)
                            {
                                Xout.LogExc(ex);
                            }
                            if (nsscMthdDfTagSpans != null)
                            {
                                foreach (var span in nsscMthdDfTagSpans)
                                {
                                    TagSpan<ClassificationTag> tagSpan = null;
                                    try
                                    {
                                        tagSpan = new TagSpan<ClassificationTag>(
                                            span, new ClassificationTag(_definitionsSpansFactory.MethodDefClassificationType));
                                    }
                                    catch
                                    {
                                        // no ex
                                    }
                                    if (tagSpan != null)
                                    {
                                        yield return tagSpan;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ITagger<ClassificationTag> Members

        /// <summary>
        /// Raised only by relaying the shared factory's TagsChanged, passing through the factory's
        /// span arguments.
        /// </summary>
        public event EventHandler<SnapshotSpanEventArgs> TagsChanged;

        #endregion
    }
    #endregion

    /// <summary>
    /// Holds the checks common to both providers. Each provider owns its own instance, so the
    /// cached options service is kept per provider.
    /// </summary>
    internal class MyClassifierProviderHelper
    {
        private OptionsService _optionsService;
        /// <summary>
        /// The buffer's content type name is compared exactly and case-sensitively, so other types
        /// under the providers' "code" content type get no tagger.
        /// </summary>
        private List<string> _supportedLanguages = new List<string>
                                                       {
                                                           "CSharp",
                                                           "Basic"
                                                       };
        public MyClassifierProviderHelper()
        {
        }

        #region ClassifierProvider.CreateTagger<T>

        /// <summary>
        /// Returns null to mean no tagger for this view. This also happens when T is not
        /// ClassificationTag, because the `as` cast below fails. For example, T = ClassificationTag
        /// gives a MyTagger, while any other tag type gives null and a log entry.
        /// </summary>
        public ITagger<T> CreateCustomTagger<T>(
            ITextView textView, ITextBuffer buffer, IClassificationTypeRegistryService classificationRegistry,
            ITextSearchService textSearchService, ITextDocumentFactoryService textDocumentFactoryService,
            DefinitionClassification classif
            ) where T : ITag
        {
            try
            {
                // The view-size limit is checked first. Views over it get no tagger of either
                // kind.
                if (Utils.TextViewExceedsMaxSizeCountLimit(textView))
                {
                    return null;
                }

                if (textView == null)
                {
                    return null;
                }

                // Only the view's own top-level buffer is tagged. Any other buffer asked about for
                // the same view gets null.
                if (textView.TextBuffer != buffer)
                {
                    return null;
                }

                // check language
                string lng = string.Empty;
                try
                {
                    // If reading the content type throws, lng stays empty and the language check
                    // below rejects the buffer.
                    lng = buffer.ContentType.TypeName;
                }
                catch
                {
                    // no exception
                }

                if (!(_supportedLanguages.Contains(lng)))
                {
                    return null;
                }

                // The options service is made on the first call and kept; the enabled option is
                // checked on every call.
                if (_optionsService == null)
                {
                    var dteAdapter = new DteAdapter(buffer);
                    if (dteAdapter != null)
                    {
                        _optionsService = dteAdapter.OptionsService;
                    }
                }
                if (_optionsService != null)
                {
                    // Both providers check the same ClassNameHighlightEnabled option, so turning
                    // it off stops method taggers as well as class taggers. If no options service
                    // could be obtained, creation continues.
                    if (!_optionsService.ClassNameHighlightEnabled)
                    {
                        return null;
                    }
                }

                // MyTagger implements ITagger<ClassificationTag>, so this cast succeeds only when
                // T is ClassificationTag.
                ITagger<T> tagger = new MyTagger(
                    textView, classificationRegistry, textSearchService,
                    textDocumentFactoryService, classif) as ITagger<T>;
                if (tagger == null)
                {
                    Xout.LogInf("CreateCustomTagger.CreateTagger - tagger is null");
                }
                return tagger;
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
                // Any other failure is logged and reported as no tagger, so the editor goes on
                // without this classification.
                return null;
            }
        }
        #endregion

    }//class

    #region ClassifierProvider

    /// <summary>
    /// For ClassDef tagger
    /// </summary>
    [Export(typeof(IViewTaggerProvider))]
    [ContentType("code")]
    [TagType(typeof(ClassificationTag))]
    internal class ClassDefClassifierProvider : IViewTaggerProvider
    {
        #region Private Members

        /// <summary>
        /// This helper belongs to this provider alone, separate from the method provider's.
        /// </summary>
        private MyClassifierProviderHelper _myClassifierProviderHelper = new MyClassifierProviderHelper();

        /// <summary>
        /// The <see cref="IClassificationTypeRegistryService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private IClassificationTypeRegistryService _classificationRegistry;
#pragma warning restore 649

        /// <summary>
        /// The <see cref="ITextSearchService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private ITextSearchService _textSearchService;
#pragma warning restore 649

        /// <summary>
        /// The <see cref="ITextDocumentFactoryService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private ITextDocumentFactoryService _textDocumentFactoryService;
#pragma warning restore 649

        #endregion //Private Members

        #region ClassifierProvider

        /// <summary>
        /// The exported static field defines the classification type through its Name metadata,
        /// which matches the ClassificationType attribute on ClassDefFormatDefinition. The field
        /// value itself stays null.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("CS10ClassDefClassification")]
        internal static ClassificationTypeDefinition classDefClassificationType = null;

        /// <summary>
        /// Creates a tagger for the given buffer.
        /// </summary>
        /// <param name="buffer">The buffer to create the tagger on.</param>
        /// <returns>A tagger for the given buffer.</returns>
        /// <remarks>
        /// This method is called on UI thread
        /// </remarks>
        public ITagger<T> CreateTagger<T>(ITextView textView, ITextBuffer buffer) where T : ITag
        {
            try
            {
                // ClassDef makes the tagger read the factory's class-name spans and tag them with
                // the class classification type.
                return (
                    _myClassifierProviderHelper.CreateCustomTagger<T>(textView, buffer, _classificationRegistry,
                                               _textSearchService, _textDocumentFactoryService,
                                               DefinitionClassification.ClassDef)
                    );
            }
            catch (Exception ex)
            {
                // An exception reaching here is logged and null is returned, so no tagger is
                // created for this view.
                Xout.LogExc(ex);
                return null;
            }
        }
        #endregion

    }//class

    /// <summary>
    /// For MethodDef tagger
    /// </summary>
    [Export(typeof(IViewTaggerProvider))]
    [ContentType("code")]
    [TagType(typeof(ClassificationTag))]
    internal class MethodDefClassifierProvider : IViewTaggerProvider
    {
        #region Private Members

        /// <summary>
        /// This is kept apart from the class provider's helper, so each provider caches its own
        /// options service.
        /// </summary>
        private MyClassifierProviderHelper _myClassifierProviderHelper = new MyClassifierProviderHelper();

        /// <summary>
        /// The <see cref="IClassificationTypeRegistryService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private IClassificationTypeRegistryService _classificationRegistry;
#pragma warning restore 649

        /// <summary>
        /// The <see cref="ITextSearchService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private ITextSearchService _textSearchService;
#pragma warning restore 649

        /// <summary>
        /// The <see cref="ITextDocumentFactoryService"/> instance passed to the factory to be exported for use by 
        /// <see cref="MyTagger"/>
        /// </summary>
#pragma warning disable 649
        [Import]
        private ITextDocumentFactoryService _textDocumentFactoryService;
#pragma warning restore 649

        #endregion //Private Members

        #region ClassifierProvider

        /// <summary>
        /// Defines the "MethodDefFormat" classification type.
        /// </summary>
        [Export(typeof(ClassificationTypeDefinition))]
        [Name("CS10MethodDefClassification")]
        internal static ClassificationTypeDefinition methodDefClassificationType = null;

        /// <summary>
        /// Creates a tagger for the given buffer.
        /// </summary>
        /// <param name="buffer">The buffer to create the tagger on.</param>
        /// <returns>A tagger for the given buffer.</returns>
        /// <remarks>
        /// This method is called on UI thread
        /// </remarks>
        public ITagger<T> CreateTagger<T>(ITextView textView, ITextBuffer buffer) where T : ITag
        {
            try
            {
                // MethodDef makes the tagger read the factory's method-name spans and tag them
                // with the method classification type.
                return (
                    _myClassifierProviderHelper.CreateCustomTagger<T>(textView, buffer, _classificationRegistry,
                                               _textSearchService, _textDocumentFactoryService,
                                               DefinitionClassification.MethodDef)
                    );
            }
            catch (Exception ex)
            {
                // As in the class provider, a failure is logged and null is returned, so no method
                // tagger is created.
                Xout.LogExc(ex);
                return null;
            }
        }
        #endregion
    }//class
    #endregion
}
