/*
 * Pairs an image string with tracking spans for a definition's body and name. Setting Img raises
 * PropertyChanged through Notifier, so a bound view picks up the new value.
 */
namespace SyvoRix.VS10X.EditorViewEnhancer
{
  using SyvoRix.VS10X.Common;
  using Microsoft.VisualStudio.Text;

  public class ElImage : Notifier
  {
    public string Img
    {
      get { return _img; }
      set
      {
        _img = value;
        OnPropertyChanged("Img");
      }
    }

    private string _img = string.Empty;

    public ITrackingSpan BodyTrackingSpan { get; set; }
    public ITrackingSpan NameTrackingSpan { get; set; }

    /// <summary>
    /// Hidden so instances are only made with both spans and an image.
    /// </summary>
    private ElImage()
    {
    }

    public ElImage(ITrackingSpan bodyTrackingSpan, ITrackingSpan nameTrackingSpan, string img)
    {
      BodyTrackingSpan = bodyTrackingSpan;
      NameTrackingSpan = nameTrackingSpan;
      Img = img;
    }
  }
}
