using System;
using System.Windows.Forms;

namespace VisualScanDisplay_1._0
{
    /// <summary>
    /// The display window: the menu starts a mode, the timer runs its cycles, a key press is a
    /// response, and the summaries turn a responses file into CSV maps.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The single random number generator, shared by every display.
        /// </summary>
        Random rGen = new Random();

        /// <summary>
        /// The running display; at most one is set at a time.
        /// </summary>
        DisplayGrid displayGrid;
        DisplayFlash displayFlash;
        DisplayWander displayWander;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stop the running mode, blank the panel and set the timer for the new one. Its records
        /// go to a new file in the working directory, named after the mode and the start time.
        /// </summary>
        ResponseManager StartMode(string modeName, int cycleInterval)
        {
            StopMode();
            pnlDisplay.Refresh();
            tmrCycle.Interval = cycleInterval;
            tmrCycle.Start();
            return new ResponseManager(modeName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
        }

        void StopMode()
        {
            tmrCycle.Stop();
            displayGrid = null;
            displayFlash = null;
            displayWander = null;
        }

        // OneCycle sleeps on this thread, so each interval is what leaves a stimulus on screen
        // after its cycle returns: Grid sleeps 1000 ms, Flash 500 ms, and Wander only steps.
        private void gridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayGrid = new DisplayGrid(pnlDisplay, pnlDisplay.Width, pnlDisplay.Height, rGen, StartMode("Grid", 2000));
        }

        private void flashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayFlash = new DisplayFlash(pnlDisplay, pnlDisplay.Width, pnlDisplay.Height, rGen, StartMode("Flash", 1500));
            displayFlash.ShowCurrentStimulus();
        }

        private void wanderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayWander = new DisplayWander(pnlDisplay, pnlDisplay.Width, pnlDisplay.Height, rGen, StartMode("Wander", 20));
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopMode();
        }

        private void tmrCycle_Tick(object sender, EventArgs e)
        {
            displayGrid?.OneCycle();
            displayFlash?.OneCycle();
            displayWander?.OneCycle();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            displayGrid?.HandleResponse();
            displayFlash?.HandleResponse();
            displayWander?.HandleResponse();
        }

        private void nudCellSize_ValueChanged(object sender, EventArgs e)
        {
            int cellDimension = (int)nudCellSize.Value;
            if (displayGrid != null)
            {
                displayGrid.ClearDisplay();
                displayGrid.SetGridDimensions(cellDimension);
            }
            displayFlash?.SetStimulusDimension(cellDimension);
        }

        private void binarySummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = ChooseResponseFile();
            if (fileName != null)
            {
                new DataProcessingManager().GenerateBinarySummaryFiles(fileName);
            }
        }

        private void proportionalSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = ChooseResponseFile();
            if (fileName != null)
            {
                new DataProcessingManager().GenerateProportionalSummaryFiles(fileName);
            }
        }

        /// <summary>
        /// The chosen responses file, or null when the dialog is cancelled.
        /// </summary>
        string ChooseResponseFile()
        {
            using (OpenFileDialog dlgResponseFile = new OpenFileDialog())
            {
                return dlgResponseFile.ShowDialog() == DialogResult.OK ? dlgResponseFile.FileName : null;
            }
        }
    }
}
