namespace SyvoRix.VS10X.EditorViewEnhancer
{
    using System.Collections.Generic;
    using Microsoft.VisualStudio.Text;

    /// <summary>
    /// One parsed code element of a file: its kind, name and spans, and its child elements.
    /// </summary>
    public class XFcmItem
    {
        public string Name { get; private set; }
        public XFcmItemKind Kind { get; private set; }

        /// <summary>
        /// Filled by XFcm with the element's children.
        /// </summary>
        public List<XFcmItem> Items { get; private set; }

        public ITrackingSpan NameSpan { get; set; }
        public ITrackingSpan BodySpan { get; set; }
        public bool IsCodeType { get; set; }
        public bool IsFuncOrProp { get; set; }
        public bool IsConstructor { get; set; }
        public bool IsSingleLine { get; set; }

        /// <summary>
        /// The element's declaration header, as Decorator formats it.
        /// </summary>
        public string Sig { get; set; }

        public XFcmItem(string name, XFcmItemKind kind, List<XFcmItem> parentItems)
        {
            Name = name;
            Kind = kind;
            Items = new List<XFcmItem>();
        }
    }
}
