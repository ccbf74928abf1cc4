using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Snapshots.Tests
{
    static class Ui
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Lets the forms handle their queued messages for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
