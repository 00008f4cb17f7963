/*
 * Collects the name spans of type definitions and of function and property definitions from a
 * parse of the view's document, and exposes them as two normalized span collections. It also looks
 * up the two classification types that go with them. Start-up waits until the view is visible or
 * first gains aggregate focus. It then gets the parser object for the view, subscribes to its
 * ParseComplete event and starts a parse. Each completed parse rebuilds both collections against
 * the current snapshot and raises TagsChanged over the whole buffer.
 */
namespace SyvoRix.VS10X.EditorViewEnhancer
{
  using System;
  using System.Collections.Generic;
  using SyvoRix.VS10X.Common;
  using Microsoft.VisualStudio.Text;
  using Microsoft.VisualStudio.Text.Classification;
  using Microsoft.VisualStudio.Text.Editor;
  using Microsoft.VisualStudio.Text.Operations;


  internal class DefinitionSpansFactory
  {
    private IWpfTextView _textView;
    private ITextSearchService _textSearchService;
    private ITextDocumentFactoryService _textDocumentFactoryService;


    private XFcm _xfcm;

    public IClassificationType ClassDefClassificationType { get; set; }
    public IClassificationType MethodDefClassificationType { get; set; }

    public bool IsInitialized { get; set; }





    public NormalizedSnapshotSpanCollection NsscClassDefNames = new NormalizedSnapshotSpanCollection();
    public NormalizedSnapshotSpanCollection NsscMethodDefNames = new NormalizedSnapshotSpanCollection();

    private List<SnapshotSpan> _spansClassDefNames = new List<SnapshotSpan>();
    private List<SnapshotSpan> _spansMethodDefNames = new List<SnapshotSpan>();

    private bool _skipSingleLineProperties;

    public DefinitionSpansFactory(ITextView textView, IClassificationTypeRegistryService classificationRegistry, ITextSearchService textSearchService, ITextDocumentFactoryService textDocumentFactoryService, bool skipSingleLineProperties)
    {
      try
      {
        _textDocumentFactoryService = textDocumentFactoryService;
        _textSearchService = textSearchService;
        // The `as` cast yields null for a view that is not an IWpfTextView; the visibility check
        // below then throws, and the catch logs it without initializing.
        _textView = textView as IWpfTextView;
        _skipSingleLineProperties = skipSingleLineProperties;

        ClassDefClassificationType = classificationRegistry.GetClassificationType("CS10ClassDefClassification");
        MethodDefClassificationType = classificationRegistry.GetClassificationType("CS10MethodDefClassification");


        // If the view is not yet visible, initialization is deferred to its first aggregate focus.
        if (_textView.VisualElement.IsVisible)
          _Initialize();
        else
          _textView.GotAggregateFocus += _textView_GotAggregateFocus;

      }
      catch (Exception e)
      {
        Xout.LogExc(e);
      }
    }



    private void _textView_GotAggregateFocus(object sender, EventArgs e)
    {
      // Unsubscribing first makes initialization run once, so later focus changes don't attach a
      // second ParseComplete handler or start another parse.
      _textView.GotAggregateFocus -= _textView_GotAggregateFocus;
      _Initialize();
    }

    private void _Initialize()
    {
      _xfcm = XFcmAccessor.GetXFcmForView(_textView, _textDocumentFactoryService, _textSearchService);
      // The handler is attached before Parse is called, so a completion raised during that call is
      // not missed.
      _xfcm.ParseComplete += _xfcm_ParseComplete;
      _xfcm.Parse();
      IsInitialized = true;
    }



    private void _xfcm_ParseComplete(object sender, EventArgs e)
    {
      _AddAllXfcmItemSpans();
    }

    private void _AddAllXfcmItemSpans()
    {
      // Both lists are refilled on every parse, and the public collections are replaced with new
      // instances rather than changed in place, so a reader holding the previous collection keeps
      // a complete set.
      _spansClassDefNames.Clear();
      _spansMethodDefNames.Clear();

      ITextSnapshot currentSnapshot = _textView.TextBuffer.CurrentSnapshot;

      foreach (XFcmItem item in _xfcm.ItemsFlat)
        _AddXfcmItemSpan(item, currentSnapshot);

      NsscClassDefNames = new NormalizedSnapshotSpanCollection(_spansClassDefNames);
      NsscMethodDefNames = new NormalizedSnapshotSpanCollection(_spansMethodDefNames);

      OnTagsChanged();

    }

    private void _AddXfcmItemSpan(XFcmItem xfcmItem, ITextSnapshot currentSnapshot)
    {
      ITrackingSpan ts = xfcmItem.NameSpan;

      if (ts == null)
        return;

      // Items whose name maps to zero length in the current snapshot are skipped.
      if (ts.GetSpan(_textView.TextBuffer.CurrentSnapshot).IsEmpty)
        return;


      // Type items always go to the class list. Functions always go to the method list. Properties
      // go there unless skipping is on and the property is single-line; for example, with
      // _skipSingleLineProperties true, a one-line property is dropped and a multi-line one is
      // kept.
      if (xfcmItem.IsCodeType)
        _spansClassDefNames.Add(new SnapshotSpan(currentSnapshot, ts.GetSpan(currentSnapshot)));

      else if (xfcmItem.Kind == XFcmItemKind.Function || (xfcmItem.Kind == XFcmItemKind.Property && (!_skipSingleLineProperties || !xfcmItem.IsSingleLine)))
        _spansMethodDefNames.Add(new SnapshotSpan(currentSnapshot, ts.GetSpan(currentSnapshot)));
    }



    public event EventHandler<SnapshotSpanEventArgs> TagsChanged;

    private void OnTagsChanged()
    {
      // Copying the delegate to a local keeps the null check and the call on the same handler
      // list.
      EventHandler<SnapshotSpanEventArgs> handler = TagsChanged;
      if (handler != null)
        handler(this, new SnapshotSpanEventArgs(new SnapshotSpan(_textView.TextBuffer.CurrentSnapshot, 0, _textView.TextBuffer.CurrentSnapshot.Length)));

    }
  }
}
