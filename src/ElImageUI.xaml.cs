/*
 * Code-behind for an image control tied to a body tracking span. A left click on the image is
 * marked handled and reported through ImgClicked with that span. Entering the control with the
 * mouse starts a 100 ms timer, and its tick fades the control in only if the pointer is still over
 * it. Leaving stops the timer and fades the control out. Both fades start storyboards from the
 * control's resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyvoRix.VS10X.Common;
using Microsoft.VisualStudio.Text;

namespace SyvoRix.VS10X.EditorViewEnhancer
{
  public partial class ElImageUI
  {
    public class ImgClickedEventArgs : EventArgs
    {
      public ITrackingSpan TrackingSpan { get; set; }

      public ImgClickedEventArgs(ITrackingSpan trackingSpan)
      {
        TrackingSpan = trackingSpan;
      }
    }

    public ITrackingSpan BodyTrackingSpan { get; set; }
    public event EventHandler<ImgClickedEventArgs> ImgClicked;
    private void OnImgClicked(ITrackingSpan trackingSpan)
    {
      EventHandler<ImgClickedEventArgs> handler = ImgClicked;
      if (handler != null)
        handler(this, new ImgClickedEventArgs(trackingSpan));
    }
    private System.Windows.Threading.DispatcherTimer _timerFadeIn;

    public ElImageUI(ITrackingSpan bodyTrackingSpan)
    {
      InitializeComponent();

      BodyTrackingSpan = bodyTrackingSpan;

      _timerFadeIn = new System.Windows.Threading.DispatcherTimer();
      _timerFadeIn.Interval = new TimeSpan(0, 0, 0, 0, 100);
      _timerFadeIn.Tick += _timerFadeIn_Tick;
      // The timer begins stopped; only mouse entry starts it.
      _timerFadeIn.Stop();

    }

    private void img_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      try
      {
        // Marking the preview event handled stops the click from routing further before
        // subscribers are told.
        e.Handled = true;
        OnImgClicked(BodyTrackingSpan);
      }
      catch (Exception ex)
      {
        Xout.LogExc(ex);
      }
    }

    private void _FadeIn()
    {
      try
      {
        (this.Resources["storyboardFadeIn"] as System.Windows.Media.Animation.Storyboard).Begin();
      }
      catch
      {
      }
    }

    private void _FadeOut()
    {
      try
      {
        (this.Resources["storyboardFadeOut"] as System.Windows.Media.Animation.Storyboard).Begin();
      }
      catch
      {
      }
    }

    private void _timerFadeIn_Tick(object sender, EventArgs e)
    {
      _timerFadeIn.Stop();
      // The tick runs once; if the pointer left during the delay, nothing fades in.
      if (IsMouseOver)
        _FadeIn();
    }

    private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
    {
      Support.RestartTimer(_timerFadeIn);
    }

    private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
    {
      // Stopping the pending timer keeps a quick pass from fading in after the pointer has gone.
      _timerFadeIn.Stop();
      _FadeOut();
    }
  }
}
