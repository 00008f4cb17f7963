namespace SyvoRix.VS10X.Common
{
    using System.Collections.Generic;
    using System.Windows.Threading;
    using EnvDTE;
    using EnvDTE80;
    using Microsoft.VisualStudio.Text;

    public static class Support
    {
        /// <summary>
        /// Starts the timer's interval anew, also when it is already running.
        /// </summary>
        public static void RestartTimer(DispatcherTimer timer)
        {
            timer.Stop();
            timer.Start();
        }

        /// <summary>
        /// The solution's project item for the file, or null when no project holds it.
        /// </summary>
        public static ProjectItem ProjectItemByFilePath(string filePath, DTE2 dte2)
        {
            if (string.IsNullOrEmpty(filePath) || dte2 == null)
                return null;

            try
            {
                return dte2.Solution.FindProjectItem(filePath);
            }
            catch (System.Exception ex)
            {
                Xout.LogExc(ex);
                return null;
            }
        }

        /// <summary>
        /// Brings the stored spans to the snapshot, storing them back through nssc, and returns
        /// those that overlap the requested spans.
        /// </summary>
        public static NormalizedSnapshotSpanCollection GetOverlappedNssc(ref NormalizedSnapshotSpanCollection nssc, ITextSnapshot snapshot,
            NormalizedSnapshotSpanCollection spans, SpanTrackingMode spanTrackingMode)
        {
            if (nssc.Count > 0 && nssc[0].Snapshot != snapshot)
            {
                var translated = new List<SnapshotSpan>(nssc.Count);
                foreach (var span in nssc)
                    translated.Add(span.TranslateTo(snapshot, spanTrackingMode));
                nssc = new NormalizedSnapshotSpanCollection(translated);
            }

            var overlapped = new List<SnapshotSpan>();
            foreach (var span in nssc)
            {
                if (spans.OverlapsWith(span))
                    overlapped.Add(span);
            }
            return new NormalizedSnapshotSpanCollection(overlapped);
        }
    }
}
