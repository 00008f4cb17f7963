/*
 * Builds a tree (Items) and a flat list (ItemsFlat) of the namespaces, types and members of one
 * open C# or Visual Basic document from the Visual Studio code model, with tracking spans for each
 * name and body. The constructor picks the language and timings and maps the document to its
 * project item. The first Parse call creates a polling timer, which waits until the code model is
 * readable and then walks the elements on a worker thread through _ParseCodeElements, _NewXfcmItem
 * and _GetCodeElementData, raising ParseComplete at the end. Later re-parses are debounced through
 * the initial-delay timer, which hands over to the same polling timer. They are triggered by code
 * model events, or by buffer edits once a C# attribute with a string value has been seen.
 */
using SyvoRix.VS10X.Common;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using Thread = System.Threading.Thread;
using ThreadState = System.Threading.ThreadState;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
    public partial class XFcm
    {
        #region Privates

        /// <summary>
        /// Code model of this file, set by Parse from the project item; null until then, which the
        /// event handlers test before comparing project items.
        /// </summary>
        private FileCodeModel2 _fcm2;
        private DTE2 _dte2;
        private IWpfTextView _textView;
        private ITextDocument _vsTextDocument;
        private CodeModelEvents _codeModelEvents;
        private ITextSearchService _textSearchService;
        private ITextDocumentFactoryService _textDocumentFactoryService;
        private ProjectItem _projectItem;
        /// <summary>
        /// True only when the constructor found a backing text document; Parse does nothing while
        /// it is false.
        /// </summary>
        private bool _valid;
        private bool _log;
        /// <summary>
        /// Set in _NewXfcmItem when a C# element carries an attribute whose value contains a double
        /// quote; nothing here resets it. Once set, buffer edits instead of code model events
        /// schedule re-parses.
        /// </summary>
        private bool _attributeWithStringValueProblem;
        /// <summary>
        /// Debounce timer: every trigger restarts it, and its tick hands over to the polling timer.
        /// </summary>
        private DispatcherTimer _timerParseInitialDelay;
        /// <summary>
        /// Created by the first Parse call and never replaced, so its existence marks Parse as
        /// already started; it ticks every 100 ms while the code model is not ready.
        /// </summary>
        private DispatcherTimer _timerParseLoopIfError;
        private TimeSpan _timeSpanInitialDelay;
        private TimeSpan _timeSpanLoopIfError;
        /// <summary>
        /// Set by the top-level walk after it raises ParseComplete, cleared again by
        /// _StartParseThread.
        /// </summary>
        private bool _parseComplete;
        /// <summary>
        /// Worker of the latest walk, kept so the polling tick can abort or wait for it before
        /// starting another.
        /// </summary>
        private Thread _threadParse;
        /// <summary>
        /// Produces the Sig text of each item.
        /// </summary>
        private Decorator _decorator = new Decorator();
        #endregion

        public List<XFcmItem> Items { get; set; } //QSearch - root tree items

        public List<XFcmItem> ItemsFlat { get; set; } //QSearch - flattened items

        public XFcmLanguage Language { get; set; }

        private bool _initialParse = true;  //QSearch - first or all times parse

        private string _initiatorOfParse = string.Empty; //QSearch - calling method for logging

        private XFcm()
        {
        }

        /// <summary>
        /// Every early return leaves _valid false, so Parse later does nothing; for an unsupported
        /// content type Language is set but Items stays null.
        /// </summary>
        public XFcm(IWpfTextView textView, DTE2 dte2, ITextDocumentFactoryService textDocumentFactoryService, ITextSearchService textSearchService)
        {
            // A missing DTE returns without logging, unlike the checks below.
            if (dte2 == null)
                return;

            if (textView == null)
            {
                Xout.LogInf("XFcm: null textview");
                return;
            }

            if (textDocumentFactoryService == null)
            {
                Xout.LogExc("XFcm: null textDocumentFactoryService", null);
                return;
            }

            if (textSearchService == null)
            {
                Xout.LogExc("XFcm: null textSearchService", null);
                return;
            }

            // The content type's display name decides the language; any other name ends
            // construction here.
            switch (textView.TextBuffer.ContentType.DisplayName)
            {
                case "CSharp":
                    Language = XFcmLanguage.CSharp;
                    break;

                case "Basic":
                    Language = XFcmLanguage.VBasic;
                    break;

                default:
                    Language = XFcmLanguage.Unsupported;
                    if (_log)
                        Xout.LogInf("XFcm: unsupported language ({0})", textView.TextBuffer.ContentType.DisplayName);
                    return;
            }

            _dte2 = dte2;
            _textView = textView;
            Items = new List<XFcmItem>();
            ItemsFlat = new List<XFcmItem>();
            _textSearchService = textSearchService;
            _textDocumentFactoryService = textDocumentFactoryService;

            // Only C# reaches the first branch: it waits 3000 ms after the last trigger before
            // polling, Visual Basic 200 ms; both then poll every 100 ms.
            if (Language != XFcmLanguage.VBasic)
            {
                _timeSpanInitialDelay = new TimeSpan(0, 0, 0, 0, 3000);
                _timeSpanLoopIfError = new TimeSpan(0, 0, 0, 0, 100);
            }
            else
            {
                _timeSpanInitialDelay = new TimeSpan(0, 0, 0, 0, 200);
                _timeSpanLoopIfError = new TimeSpan(0, 0, 0, 0, 100);
            }

            _timerParseInitialDelay = new DispatcherTimer();
            _timerParseInitialDelay.Interval = _timeSpanInitialDelay;
            _timerParseInitialDelay.Tick += _timerParseInitialDelay_Tick;

            // Subscribed for both languages, but the handler acts only after
            // _attributeWithStringValueProblem is set, which happens only for C#.
            _textView.TextBuffer.PostChanged += _textBuffer_PostChanged;

            ITextDocument vsTextDocument = null;
            // Without a backing document there is no file path to map to a project item, so _valid
            // stays false.
            _textDocumentFactoryService.TryGetTextDocument(_textView.TextBuffer, out vsTextDocument);
            if (vsTextDocument != null)
            {
                _vsTextDocument = vsTextDocument;
                _projectItem = Support.ProjectItemByFilePath(vsTextDocument.FilePath, _dte2);
                _valid = true;
            }
            else
                Xout.LogExc("XFcm: null vsTextDocument", null);
        }

        /// <summary>
        /// Ignores edits from other buffers and all edits while code model events still drive
        /// re-parses.
        /// </summary>
        private void _textBuffer_PostChanged(object sender, EventArgs e)
        {
            if (_attributeWithStringValueProblem)
            {
                var tb = sender as ITextBuffer;
                if (tb == _textView.TextBuffer)
                {
                    if (_log)
                        _initiatorOfParse = "_textBuffer_PostChanged";
                    Support.RestartTimer(_timerParseInitialDelay);
                }
            }
        }

        /// <summary>
        /// End of the debounce: the polling timer takes over and checks code model readiness before
        /// any new walk.
        /// </summary>
        private void _timerParseInitialDelay_Tick(object sender, EventArgs e)
        {
            try
            {
                _timerParseInitialDelay.Stop();
                Support.RestartTimer(_timerParseLoopIfError);
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Only the first call starts work; later calls re-raise ParseComplete for late
        /// subscribers, and only if the last walk finished.
        /// </summary>
        public void Parse()
        {
            if (!_valid)
                return;

            if (_timerParseLoopIfError != null)
            {
                if (_parseComplete)
                    OnParseComplete();

                return;
            }

            // The timer is created before the project item checks, so even when those fail, later
            // calls take the early return above.
            _timerParseLoopIfError = new DispatcherTimer();
            _timerParseLoopIfError.Interval = _timeSpanLoopIfError;
            _timerParseLoopIfError.Tick += _timerParseLoopIfError_Tick;

            if (_projectItem != null)
            {
                // Reading Name probes whether the project item is still usable; a throw leaves
                // count at 0 and no polling starts.
                var count = 0;
                try
                {
                    count = _projectItem.Name.Length;
                }
                catch
                {
                }
                if (count > 0)
                {
                    _fcm2 = _projectItem.FileCodeModel as FileCodeModel2;
                    if (_log)
                        _initiatorOfParse = "Parse";
                    Support.RestartTimer(_timerParseLoopIfError);
                }
            }
        }

        /// <summary>
        /// Each failed readiness check restarts the timer and returns, so the tick repeats every
        /// 100 ms until the code model can be read and no earlier worker is alive.
        /// </summary>
        void _timerParseLoopIfError_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so a slow pass cannot overlap the next tick; each exit path below
                // restarts it explicitly.
                _timerParseLoopIfError.Stop();

                try
                {
                    // An open C# batch is not ready yet, so polling goes on until it closes.
                    if (Language != XFcmLanguage.VBasic && _fcm2.IsBatchOpen)
                    {
                        Support.RestartTimer(_timerParseLoopIfError);
                        return;
                    }

                    // Any status other than complete, or a COM error while asking, means trying
                    // again on the next tick.
                    if (_fcm2.ParseStatus != vsCMParseStatus.vsCMParseStatusComplete)
                    {
                        Support.RestartTimer(_timerParseLoopIfError);
                        return;
                    }
                }
                catch
                {
                    Support.RestartTimer(_timerParseLoopIfError);
                    return;
                }

                // For C#, reading the element count is only a probe: if the collection cannot be
                // read yet it throws and the tick retries; the value is not used.
                if (Language != XFcmLanguage.VBasic)
                {
                    try
                    {
                        var childCount = _fcm2.CodeElements.Count;
                    }
                    catch
                    {
                        Support.RestartTimer(_timerParseLoopIfError);
                        return;
                    }
                }

                // An earlier worker must be gone before a new one starts. One still running is
                // aborted and the tick retries, so the next pass sees it stopping; one that is
                // waiting or already being aborted is waited out. States not listed, such as
                // Stopped or Unstarted, fall through to a new start.
                if (_threadParse != null)
                {
                    switch (_threadParse.ThreadState)
                    {
                        case ThreadState.Background:
                        case ThreadState.Running:
                            _threadParse.Abort();
                            Support.RestartTimer(_timerParseLoopIfError);
                            return;

                        case ThreadState.WaitSleepJoin:
                        case ThreadState.StopRequested:
                        case ThreadState.SuspendRequested:
                        case ThreadState.AbortRequested:
                        case ThreadState.Aborted:
                            Support.RestartTimer(_timerParseLoopIfError);
                            return;
                    }
                }

                _StartParseThread();

                // Code model events are hooked only after the first start, so changes during the
                // first wait do not restart the debounce timer.
                if (_initialParse)
                {
                    _initialParse = false;
                    _ConnectFcmEvents();
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// The worker fills the same list objects that Items and ItemsFlat already reference, so
        /// callers holding them see the new contents appear.
        /// </summary>
        private void _StartParseThread()
        {
            try
            {
                // Lists are cleared before the new thread fills them, so readers see them empty or
                // partly filled until ParseComplete fires; Parse re-raises it only once this parse
                // is complete.
                _parseComplete = false;
                Items.Clear();
                ItemsFlat.Clear();

                _threadParse = new Thread(() =>
                {
                    try
                    {
                        // Runs off the UI thread, so ParseComplete handlers raised at the end of
                        // this walk run on the worker thread.
                        _ParseCodeElements(_fcm2.CodeElements, Items, true);
                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception ex)
                    {
                        Xout.LogExc(ex);
                    }
                });

                _threadParse.Start();
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Attaches the code model event handlers, which restart the debounced re-parse.
        /// </summary>
        private void _ConnectFcmEvents()
        {
            try
            {
                // The handlers compare each element's project item with this file's before
                // scheduling a re-parse.
                var events2 = (Events2)_dte2.Events;
                _codeModelEvents = events2.get_CodeModelEvents(null);
                _codeModelEvents.ElementAdded += _codeModelEvents_ElementAdded;
                _codeModelEvents.ElementChanged += _codeModelEvents_ElementChanged;
                _codeModelEvents.ElementDeleted += _codeModelEvents_ElementDeleted;
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        #region Parse complete event

        public event EventHandler ParseComplete;

        /// <summary>
        /// Runs on whichever thread raises it: the worker at the end of a walk, or the caller of
        /// Parse.
        /// </summary>
        protected void OnParseComplete()
        {
            EventHandler handler = ParseComplete;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Walks one level of the code model, adding an item for each supported element to
        /// addToColl and recursing into that item's own list. Only the top-level call (initialCall
        /// true) raises ParseComplete and sets _parseComplete. An abort at any depth returns early,
        /// so neither happens.
        /// </summary>
        private void _ParseCodeElements(CodeElements readFromColl, List<XFcmItem> addToColl, bool initialCall)
        {
            try
            {
                if (_log && initialCall)
                {
                    Xout.LogInf("=> XFcm._ParseCodeElements");
                    Xout.LogInf(true, "on: {0}", _vsTextDocument.FilePath);
                    Xout.LogInf(true, "initiator: {0}", _initiatorOfParse);
                }

                try
                {
                    foreach (CodeElement codeElement in readFromColl)
                    {
                        CodeElements children = null;
                        XFcmItem xfcmItemAdded = null;

                        try
                        {
                            xfcmItemAdded = _NewXfcmItem(codeElement, addToColl, out children);
                        }
                        catch (ThreadAbortException)
                        {
                            return;
                        }

                        // Elements that produced no item are not descended into, so their members
                        // are dropped with them.
                        if (xfcmItemAdded != null && children != null)
                        {
                            try
                            {
                                _ParseCodeElements(children, xfcmItemAdded.Items, false);
                            }
                            catch (ThreadAbortException)
                            {
                                return;
                            }
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    return;
                }

                if (initialCall)
                {
                    // An abort requested just as the walk ends suppresses the event.
                    if (Thread.CurrentThread.ThreadState != ThreadState.AbortRequested && Thread.CurrentThread.ThreadState != ThreadState.Aborted)
                        OnParseComplete();

                    // Set after the event, so a Parse call made inside a ParseComplete handler
                    // does not raise it again.
                    _parseComplete = true;
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Returns null and adds nothing for an unsupported kind or an unreadable or empty name.
        /// Otherwise it fills a new item from the code model and appends it to both addToColl and
        /// ItemsFlat; children is returned for namespaces and code types.
        /// </summary>
        private XFcmItem _NewXfcmItem(CodeElement codeElement, List<XFcmItem> addToColl, out CodeElements children)
        {
            var kind = XFcmItemKind.NotSet;
            vsCMPart vsCMPartNameStart;
            bool isFuncOrProp, isConstructor;
            _GetCodeElementData(codeElement, out kind, out children, out vsCMPartNameStart, out isFuncOrProp, out isConstructor);

            if (kind == XFcmItemKind.NotSet)
                return null;

            if (!_attributeWithStringValueProblem && Language == XFcmLanguage.CSharp)
            {
                //workaround: file with attribute(value="stringcontent") prevents creating root node (sucessfull fake rename do not fix it)
                try
                {
                    // Only the element's direct children are scanned, up to the first attribute
                    // whose value holds a quote; any COM error ends the scan and leaves the flag
                    // as it was.
                    foreach (CodeElement ce in codeElement.Children)
                    {
                        if (ce.Kind == vsCMElement.vsCMElementAttribute)
                        {
                            var attr = default(CodeAttribute);
                            try
                            {
                                attr = ce as CodeAttribute;
                            }
                            catch
                            {
                            }

                            if (attr != null)
                            {
                                if (attr.Value.Contains('"'))
                                {
                                    _attributeWithStringValueProblem = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            var name = string.Empty;
            try
            {
                name = codeElement.Name;
            }
            catch
            {
            }

            // Unnamed elements are skipped together with their children.
            if (name.Length == 0)
                return null;

            var xfcmItem = new XFcmItem(name, kind, addToColl);

            try
            {
                // Equal start and end lines mark the element single-line; a failed read leaves
                // IsSingleLine at its default.
                if (codeElement.StartPoint.Line == codeElement.EndPoint.Line)
                    xfcmItem.IsSingleLine = true;
            }
            catch
            {
            }

            // Both spans are built on the buffer's current snapshot and follow later edits.
            xfcmItem.NameSpan = _GetNameSpan(codeElement, vsCMPartNameStart);
            xfcmItem.BodySpan = _GetBodySpan(codeElement);
            xfcmItem.IsCodeType = codeElement.IsCodeType;
            xfcmItem.IsFuncOrProp = isFuncOrProp;
            xfcmItem.IsConstructor = isConstructor;

            // Class, interface, module, struct and enum use the type formatter; namespaces,
            // functions, events and properties use the function formatter. A formatting error
            // leaves Sig unset.
            if (Definitions.ClassCodeElementKinds.Contains(codeElement.Kind))
            {
                try
                {
                    xfcmItem.Sig = _decorator.FormatAsClassKind(codeElement, Language == XFcmLanguage.VBasic);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    xfcmItem.Sig = _decorator.FormatAsFunctionKind(codeElement, Language == XFcmLanguage.VBasic);
                }
                catch
                {
                }
            }

            addToColl.Add(xfcmItem);
            // The item is added before its children are walked, so ItemsFlat holds the whole file
            // in depth-first, parent-before-child order.
            ItemsFlat.Add(xfcmItem);
            return xfcmItem;
        }

        /// <summary>
        /// Get code element kind for Qs, children collection for classes and namespaces, start point of code element name
        /// </summary>
        private void _GetCodeElementData(CodeElement codeElement, out XFcmItemKind kind, out CodeElements children, out vsCMPart vsCMPartNameStart, out bool isFuncOrProp, out bool isConstructor)
        {
            // These defaults mean ignore: only the kinds matched below set kind, and _NewXfcmItem
            // drops NotSet.
            kind = XFcmItemKind.NotSet;
            isFuncOrProp = false;
            isConstructor = false;
            children = null;
            vsCMPartNameStart = vsCMPart.vsCMPartHeader;

            // A code type hands back its Members as children even if its kind is ignored below.
            // Its name start moves from the header part to the navigate part for C# and the name
            // part for Visual Basic.
            if (codeElement.IsCodeType)
            {
                var codeType = codeElement as CodeType;
                if (codeType == null)
                    return;

                children = codeType.Members;

                vsCMPartNameStart = (Language == XFcmLanguage.VBasic ? vsCMPart.vsCMPartName : vsCMPart.vsCMPartNavigate);
            }

            // Delegates, variables, attributes, parameters and any kind not listed leave kind at
            // NotSet and produce no item.
            switch (codeElement.Kind)
            {
                // Namespaces are not code types, so their children come from CodeNamespace.Members
                // here.
                case vsCMElement.vsCMElementNamespace:
                    kind = XFcmItemKind.Namespace;
                    var codeNamespace = codeElement as CodeNamespace;
                    children = codeNamespace.Members;
                    break;

                case vsCMElement.vsCMElementClass:
                case vsCMElement.vsCMElementModule: //vb.net [module]
                    kind = XFcmItemKind.Class;
                    break;

                case vsCMElement.vsCMElementInterface:
                    kind = XFcmItemKind.Interface;
                    break;

                case vsCMElement.vsCMElementStruct:
                    kind = XFcmItemKind.Struct;
                    break;

                case vsCMElement.vsCMElementEnum:
                    kind = XFcmItemKind.Enum;
                    break;

                // A constructor is detected through CodeFunction2; if the cast or the read fails,
                // isConstructor stays false. C# functions keep the header part as name start.
                case vsCMElement.vsCMElementFunction:
                    kind = XFcmItemKind.Function;
                    try
                    {
                        var f2 = codeElement as CodeFunction2;
                        isConstructor = f2.FunctionKind == vsCMFunction.vsCMFunctionConstructor;
                    }
                    catch
                    {
                    }
                    if (Language == XFcmLanguage.VBasic)
                        vsCMPartNameStart = vsCMPart.vsCMPartName;
                    isFuncOrProp = true;
                    break;

                case vsCMElement.vsCMElementEvent:
                    kind = XFcmItemKind.Event;
                    vsCMPartNameStart = vsCMPart.vsCMPartNavigate;
                    break;

                case vsCMElement.vsCMElementProperty:
                    kind = XFcmItemKind.Property;
                    // C# properties start from the whole declaration including attributes; the
                    // anchor search in _GetNameSpan then moves from there onto the name.
                    vsCMPartNameStart = (Language == XFcmLanguage.VBasic ? vsCMPart.vsCMPartName : vsCMPart.vsCMPartWholeWithAttributes);
                    isFuncOrProp = true;
                    break;

                //ignored
                case vsCMElement.vsCMElementDelegate:
                case vsCMElement.vsCMElementVariable:
                case vsCMElement.vsCMElementAttribute:
                case vsCMElement.vsCMElementParameter:
                    break;
            }
        }

        /// <summary>
        /// Restarts the debounce timer for elements added to this file while code model events
        /// drive re-parses. If the project item comparison throws, the check is skipped and the
        /// re-parse is still scheduled.
        /// </summary>
        private void _codeModelEvents_ElementAdded(CodeElement codeElement)
        {
            try
            {
                if (!_attributeWithStringValueProblem)
                {
                    try
                    {
                        if (_fcm2 == null || codeElement.ProjectItem != _fcm2.Parent)
                            return;
                    }
                    catch
                    {
                    }

                    if (_log)
                        _initiatorOfParse = "_codeModelEvents_ElementAdded";
                    Support.RestartTimer(_timerParseInitialDelay);
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Same filter as for additions, but an unreadable project item is first turned into null
        /// and then compared like any other value.
        /// </summary>
        private void _codeModelEvents_ElementDeleted(object Parent, CodeElement codeElement)
        {
            try
            {
                if (!_attributeWithStringValueProblem)
                {
                    var projectItem = default(ProjectItem);
                    try
                    {
                        projectItem = codeElement.ProjectItem;
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (_fcm2 == null || projectItem != _fcm2.Parent)
                            return;
                    }
                    catch
                    {
                    }

                    if (_log)
                        _initiatorOfParse = "_codeModelEvents_ElementDeleted";
                    Support.RestartTimer(_timerParseInitialDelay);
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Type reference changes never reach the comparison.
        /// </summary>
        private void _codeModelEvents_ElementChanged(CodeElement codeElement, vsCMChangeKind Change)
        {
            try
            {
                if (!_attributeWithStringValueProblem)
                {
                    if (Change == vsCMChangeKind.vsCMChangeKindTypeRefChange)
                        return;

                    var projectItem = default(ProjectItem);
                    try
                    {
                        projectItem = codeElement.ProjectItem;
                    }
                    catch
                    {
                    }
                    var parent = default(ProjectItem);
                    try
                    {
                        parent = _fcm2.Parent;
                    }
                    catch
                    {
                    }
                    // Unlike the other handlers, a null project item paired with a null parent
                    // counts as a mismatch, so only a real match schedules the re-parse.
                    if (_fcm2 == null || (projectItem == null && parent == null) || projectItem != parent)
                        return;

                    if (_log)
                        _initiatorOfParse = "_codeModelEvents_ElementChanged";
                    Support.RestartTimer(_timerParseInitialDelay);
                }
            }
            catch (Exception ex)
            {
                Xout.LogExc(ex);
            }
        }

        /// <summary>
        /// Finds where the element's name starts in the text and returns a tracking span of the
        /// name's length there, or null.
        /// </summary>
        private ITrackingSpan _GetNameSpan(CodeElement codeElement, vsCMPart vsCMPartNameStart)
        {
            var nameTextPoint = default(TextPoint);
            try
            {
                nameTextPoint = codeElement.GetStartPoint(vsCMPartNameStart);
            }
            catch
            {
            }

            if (nameTextPoint != null)
            {
                var snapshotLine = default(ITextSnapshotLine);
                var vsTextSnapshot = _textView.TextBuffer.CurrentSnapshot;
                try
                {
                    snapshotLine = vsTextSnapshot.GetLineFromLineNumber(nameTextPoint.Line - 1);
                }
                catch
                {
                }

                if (snapshotLine != null)
                {
                    var codeElementNameLength = codeElement.Name.Length;
                    // LineCharOffset is also 1-based: offset 5 on a line starting at position 200
                    // gives 204. This is only a starting point; the anchor search below can move
                    // it onto the name.
                    var caretPoint = snapshotLine.Start.Position + nameTextPoint.LineCharOffset - 1;

                    #region Find correct start of code element name

                    var findData = default(FindData);
                    findData.TextSnapshotToSearch = vsTextSnapshot;
                    var anchor1 = string.Empty;
                    var anchor2 = string.Empty;

                    // anchor1 is text that follows the name in the declaration, anchor2 a
                    // base-list separator that may lie between them. With no anchor the code model
                    // position is kept.
                    var resultByAnchor = default(SnapshotSpan?);
                    switch (codeElement.Kind)
                    {
                        case vsCMElement.vsCMElementFunction:
                            anchor1 = "(";
                            break;

                        case vsCMElement.vsCMElementProperty:
                            switch (codeElement.Language)
                            {
                                case CodeModelLanguageConstants.vsCMLanguageCSharp:
                                    anchor1 = "{";
                                    break;

                                case CodeModelLanguageConstants.vsCMLanguageVB:
                                    anchor1 = " As ";
                                    break;
                            }
                            break;

                        case vsCMElement.vsCMElementEvent:
                            switch (codeElement.Language)
                            {
                                case CodeModelLanguageConstants.vsCMLanguageVB:
                                    break;

                                case CodeModelLanguageConstants.vsCMLanguageCSharp:
                                    anchor1 = "{";
                                    break;
                            }
                            break;

                        // Types and namespaces: in C# the name is followed by a base list or the
                        // opening brace; Visual Basic types get no anchor.
                        default:
                            switch (codeElement.Language)
                            {
                                case CodeModelLanguageConstants.vsCMLanguageCSharp:
                                    anchor1 = "{";
                                    anchor2 = " : ";
                                    break;

                                case CodeModelLanguageConstants.vsCMLanguageVB:
                                    break;
                            }
                            break;
                    }

                    if (anchor1.Length > 0)
                    {
                        findData.SearchString = anchor1;

                        try
                        {
                            // Searches forward from caretPoint without wrapping; the first match
                            // after it is taken.
                            resultByAnchor = _textSearchService.FindNext(caretPoint, false, findData);
                        }
                        catch
                        {
                        }

                        if (resultByAnchor != null)
                        {
                            // For class Node : List<Node> {, searching back from the brace would
                            // hit the Node in the base list; searching back from the separator
                            // finds the declared name. A separator before caretPoint is ignored.
                            if (anchor2.Length > 0)
                            {
                                findData.SearchString = anchor2;
                                findData.FindOptions = FindOptions.SearchReverse;

                                var resultByAnchor2 = _textSearchService.FindNext(resultByAnchor.Value.Start.Position, false, findData);
                                if (resultByAnchor2 != null)
                                {
                                    var rs2Start = resultByAnchor2.Value.Start.Position;
                                    if (rs2Start >= caretPoint)
                                        resultByAnchor = resultByAnchor2;
                                }
                            }
                        }
                    }

                    if (resultByAnchor != null)
                    {
                        caretPoint = resultByAnchor.Value.Start.Position;

                        #region Redirect if name in-between anchor1 and caret point (usually inheritance)

                        // The nearest case-sensitive, whole-word match of the name before the
                        // anchor becomes the start.
                        findData.SearchString = codeElement.Name;
                        findData.FindOptions = FindOptions.SearchReverse | FindOptions.MatchCase | FindOptions.WholeWord;

                        var resultByName = default(SnapshotSpan?);
                        try
                        {
                            resultByName = _textSearchService.FindNext(caretPoint, false, findData);
                        }
                        catch
                        {
                        }
                        // If the name is not found, the span starts at the anchor itself.
                        if (resultByName != null)
                        {
                            caretPoint = resultByName.Value.Start.Position;
                        }
                        #endregion
                    }

                    #endregion

                    var trackingSpan = default(ITrackingSpan);
                    try
                    {
                        // EdgeExclusive keeps text typed at either edge out of the span; any
                        // failure to create it returns null.
                        trackingSpan = _textView.TextBuffer.CurrentSnapshot.CreateTrackingSpan(new Span(caretPoint, codeElementNameLength), SpanTrackingMode.EdgeExclusive);
                    }
                    catch
                    {
                    }

                    return trackingSpan;
                }
            }

            return null;
        }

        /// <summary>
        /// Spans from the first character of the body to the end of the body's last line, excluding
        /// its line break; null if any point or line cannot be read.
        /// </summary>
        private ITrackingSpan _GetBodySpan(CodeElement codeElement)
        {
            var startPoint = default(TextPoint);
            try
            {
                startPoint = codeElement.GetStartPoint(vsCMPart.vsCMPartBody);
            }
            catch
            {
            }

            var endPoint = default(TextPoint);
            try
            {
                endPoint = codeElement.GetEndPoint(vsCMPart.vsCMPartBody);
            }
            catch
            {
            }

            if (startPoint != null && endPoint != null)
            {
                var startSnapshotLine = default(ITextSnapshotLine);
                var endSnapshotLine = default(ITextSnapshotLine);
                var vsTextSnapshot = _textView.TextBuffer.CurrentSnapshot;
                try
                {
                    startSnapshotLine = vsTextSnapshot.GetLineFromLineNumber(startPoint.Line - 1);
                }
                catch
                {
                }

                try
                {
                    endSnapshotLine = vsTextSnapshot.GetLineFromLineNumber(endPoint.Line - 1);
                }
                catch
                {
                }

                if (startSnapshotLine != null && endSnapshotLine != null)
                {
                    // A body starting at offset 5 on a line at position 300 and ending on a line
                    // at position 500 of length 10 gives 304 to 510, length 206.
                    var startIndex = startSnapshotLine.Start.Position + startPoint.LineCharOffset - 1;
                    var endIndex = endSnapshotLine.Start.Position + endSnapshotLine.Length;
                    var length = endIndex - startIndex;
                    // A zero or negative length yields null.
                    if (length > 0)
                    {
                        return _textView.TextBuffer.CurrentSnapshot.CreateTrackingSpan(new Span(startIndex, length), SpanTrackingMode.EdgeExclusive);
                    }

                    return null;
                }
            }

            return null;
        }
    }
}
