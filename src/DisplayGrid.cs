using System.Drawing;
using System.Windows.Forms;
using System;

/// <summary>
/// A class to represent the display grid. Given the colours and a random number
/// generator, the class controls the display of stimuli on the screen.
/// </summary>
namespace VisualScanDisplay_1._0
{
    /// <summary>
    /// The grid is composed of logical cells of the same dimensions, set on initialization.
    /// In each cycle a single target cell may be selected randomly, each cell being equi-probable.
    /// </summary>
    public class DisplayGrid
    {

        /// <summary>
        /// The probability, in percent, that the stimulus appears in a cycle.
        /// </summary>
        const int STIMULUS_PROBABILITY = 90;

        /// <summary>
        /// The duration of the fixation phase in milliseconds.
        /// </summary>
        const int FIXATION_DURATION = 500;

        /// <summary>
        /// The duration of the blank delay between presentations in milliseconds.
        /// </summary>
        const int DELAY_DURATION = 500;

        int cellDimension;

        Color backgroundColour,
              foregroundColor,
              fixationColor,
              responseColor;

        Graphics displayCanvas;

        Rectangle displayRect;

        Brush backgroundBrush,
              foregroundBrush,
              fixationBrush,
              responseBrush;

        int currentRow,
            currentColumn,
            fixationRow,
            fixationColumn;

        Rectangle fixationRect;

        /// <summary>
        /// Whether the stimulus has appeared in the current cycle, and whether the user has responded.
        /// </summary>
        bool stimulusShown,
              userResponded;

        /// <summary>
        /// Receives a record of each cycle.
        /// </summary>
        ResponseManager responseManager;

        Panel pnlDisplay;   // This is how a DisplayGrid obtains access to the screen. Built by reference.

        /// <summary>
        /// By reference, this instance has access to the single random number generator
        /// </summary>
        Random rGen;

        int rows, columns;

        /// <summary>
        /// Initialize the grid.
        /// </summary>
        /// <param name="startPnlDisplay">The panel to draw on</param>
        /// <param name="displayWidth">The width in pixels</param>
        /// <param name="displayHeight">The height in pixels</param>
        /// <param name="startRGen">The shared random number generator</param>
        /// <param name="startResponseManager">The receiver of the cycle records</param>
        public DisplayGrid(Panel startPnlDisplay, int displayWidth, int displayHeight, Random startRGen, ResponseManager startResponseManager)
        {
            rGen = startRGen;
            responseManager = startResponseManager;
            //Set everything here to their presets
            backgroundColour = Color.Black;
            foregroundColor = Color.White;
            fixationColor = Color.Red;
            responseColor = Color.ForestGreen;

            // These brushes and the graphics object stay alive for the life of the grid, because
            // every draw call reuses them.
            backgroundBrush = new SolidBrush(backgroundColour);
            foregroundBrush = new SolidBrush(foregroundColor);
            fixationBrush = new SolidBrush(fixationColor);
            responseBrush = new SolidBrush(responseColor);

            pnlDisplay = startPnlDisplay;
            pnlDisplay.Width = displayWidth;
            pnlDisplay.Height = displayHeight;

            // Drawing goes straight to the panel's surface and is not retained. Anything that
            // repaints the panel will erase it until the next fill.
            displayCanvas = pnlDisplay.CreateGraphics();
            displayRect = new Rectangle(0, 0, displayWidth, displayHeight);
            displayCanvas.FillRectangle(backgroundBrush, displayRect);

            // The cell size is fixed at 60 pixels here and can only change through
            // SetGridDimensions.
            cellDimension = 60;

            SetGridDimensions(cellDimension);

            currentColumn = 0;
            currentRow = 0;

            stimulusShown = false;
            userResponded = false;

        }

        /// <summary>
        /// Set the internal representation of the grid dimensions and the fixation area.
        /// </summary>
        /// <param name="cellDimension">The size of each cell</param>
        public void SetGridDimensions(int cellDimension)
        {
            // This must run before the new size is stored, so the old square is erased using the
            // old cell size.
            ClearCurrentCell();
            this.cellDimension = cellDimension;    // Save for future repairs, if needed.
            // Integer division drops partial cells: an 800 pixel width with 60 pixel cells gives
            // 13 columns, and the remaining 20 pixels are never used by a cell.
            rows = pnlDisplay.Height / cellDimension;     // cells fitting within this grid
            columns = pnlDisplay.Width / cellDimension;
            fixationRow = rows / 2;                 // yes, rows, here we want the centre row, the centre of the display actually
            fixationColumn = columns / 2;           // yes, columns, here we want the centre column

            // The fixationRect is built here drawn when indicated
            int left = fixationColumn * cellDimension - cellDimension / 2;
            // With 10 rows, fixationRow is 5, so top is 300 at 60 pixel cells.
            int top = fixationRow * cellDimension;
            fixationRect = new Rectangle(left, top, cellDimension, cellDimension);
        }


        /// <summary>
        /// One cycle: report the previous one, clear, wait, and possibly show a new stimulus.
        /// </summary>
        internal void OneCycle()

        {
            // The record sent here describes the previous cycle, so it must come before the flags
            // are reset below. The very first call reports row 0, column 0 with both flags false.
            responseManager.SendFlashRecord(currentColumn, currentRow, stimulusShown, userResponded);


            // Reset before any drawing, so a response during the waits below counts as no stimulus
            // and paints nothing.
            stimulusShown = false;
            userResponded = false;
            // The cell is cleared even when no square was shown last cycle; painting background
            // over background is harmless.
            ClearCurrentCell();

            // Both sleeps block the calling thread for 1000 ms in total. If that is the UI thread,
            // painting and input wait until the sleeps end.
            System.Threading.Thread.Sleep(DELAY_DURATION);
            ShowFixation();
            System.Threading.Thread.Sleep(FIXATION_DURATION);
            HideFixation();

            // Next(100) returns 0 to 99, so the 90 values below 90 give a 90 percent chance of
            // showing a square.
            if (rGen.Next(100) < STIMULUS_PROBABILITY)
            {
                stimulusShown = true;
                SelectCurrentCell();
                HighlightCurrentCell();
            }
        }

        /// <summary>
        /// Erase the contents of the display, and do nothing more. Used to prepare the screen before SetGridDimensions
        /// </summary>
        public void ClearDisplay()
        {
            displayCanvas.FillRectangle(backgroundBrush, displayRect);
        }

        /// <summary>
        /// Given the address, paint the cell in the foreground color.
        /// </summary>
        /// <param name="highlightRow">The row of the cell</param>
        /// <param name="highlightColumn">The column of the cell</param>
        public void HighlightCell(int highlightRow, int highlightColumn)
        {
            // Rows map to y and columns to x, with cell (0, 0) at the top left corner.
            int top = highlightRow * cellDimension;
            int left = highlightColumn * cellDimension;
            Rectangle cell = new Rectangle(left, top, cellDimension, cellDimension);
            displayCanvas.FillRectangle(foregroundBrush, cell);
        }

        /// <summary>
        /// Again given the address, paint the cell in the color of the background.
        /// </summary>
        /// <param name="clearRow">The row of the cell</param>
        /// <param name="clearColumn">The column of the cell</param>
        public void ClearCell(int clearRow, int clearColumn)
        {
            int top = clearRow * cellDimension;
            int left = clearColumn * cellDimension;
            Rectangle cell = new Rectangle(left, top, cellDimension, cellDimension);
            displayCanvas.FillRectangle(backgroundBrush, cell);
        }

        /// <summary>
        /// As a helper routine, this highlights the current cell in the foreground color.
        /// </summary>
        public void HighlightCurrentCell()
        {
            HighlightCell(currentRow, currentColumn);
        }

        /// <summary>
        /// Clear the current cell to background color.
        /// </summary>
        public void ClearCurrentCell()
        {
            ClearCell(currentRow, currentColumn);
        }

        /// <summary>
        /// Choose current row and current column from among all the rows and columns with
        /// independent uniform randomness.
        /// </summary>
        public void SelectCurrentCell()
        {
            // Next(n) returns 0 to n-1, so every chosen cell lies inside the whole-cell grid. If
            // the panel is smaller than one cell, n is 0 and Next returns 0.
            currentColumn = rGen.Next(columns);
            currentRow = rGen.Next(rows);
        }

        /// <summary>
        /// Paint the current cell in the response color.
        /// </summary>
        public void PaintCurrentCell()
        {
            int top = currentRow * cellDimension;
            int left = currentColumn * cellDimension;
            Rectangle paintRect = new Rectangle(left, top, cellDimension, cellDimension);
            displayCanvas.FillRectangle(responseBrush, paintRect);
        }

        public void ShowFixation()
        {
            displayCanvas.FillEllipse(fixationBrush, fixationRect);
        }

        public void HideFixation()
        {
            displayCanvas.FillEllipse(backgroundBrush, fixationRect);
        }

        public void HandleResponse()
        {
            // A response is recorded even when no square is shown this cycle, and repeated
            // responses leave the flag true. Only a lit square turns green.
            userResponded = true;
            if (stimulusShown)
            {
                PaintCurrentCell();
            }
        }
    }
}
