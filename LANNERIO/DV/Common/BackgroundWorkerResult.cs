using System;

namespace LANNERIO.DV.Common
{
    /// <summary>
    /// Result of a background worker: whether the job succeeded, the data it read, the control
    /// that started it and the AOC version read with a user config.
    /// </summary>
    public class BackgroundWorkerResult
    {
        public bool successful;

        public object data;

        public object sender;

        public Version_t AOCVersion = Version_t.Default;
    }

    /// <summary>
    /// Progress report of a background worker: a status text and whether it reports an error.
    /// </summary>
    public class BackgroundWorkerProgress
    {
        public string text { get; private set; }

        public bool error { get; private set; }

        public BackgroundWorkerProgress(string text, bool error)
        {
            this.text = text;
            this.error = error;
        }
    }
}
