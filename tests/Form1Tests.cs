/*
 * Drives Form1 as a user would, clicking menu items by their text and pumping messages in real
 * time so the timer ticks, then reads the run's responses file.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VisualScanDisplay_1._0.Tests
{
    public class Form1Tests
    {
        static void ClickMenu(Form1 form, string text)
        {
            form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
        }

        /// <summary>
        /// Handles queued messages, timer ticks included, on this thread every 10 ms until the time
        /// is up.
        /// </summary>
        static void RunMessagesFor(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void StopEndsTheGridRunThatTheMenuStarted()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                ClickMenu(form, "Grid");
                // The first tick, after 2000 ms, records the blank cycle before it.
                RunMessagesFor(2500);
                ClickMenu(form, "Stop");
                // A tick during this wait would add a second line if Stop had left the timer
                // running.
                RunMessagesFor(2500);
            }
            // Single fails if an earlier Grid run file is still in the working directory.
            string runFile = Directory.GetFiles(".", "Grid_*.txt").Single();
            string[] records = File.ReadAllLines(runFile);
            File.Delete(runFile);
            Assert.Equal(new[] { "0,0,False,False" }, records);
        }
    }
}
