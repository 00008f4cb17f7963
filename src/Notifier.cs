/*
 * Base for objects that report property changes: setters call OnPropertyChanged with the
 * property's name, and PropertyChanged is raised only when it has subscribers.
 */
namespace SyvoRix.VS10X.EditorViewEnhancer
{
  using System.ComponentModel;

  public abstract class Notifier : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
