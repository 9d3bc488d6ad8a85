using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisualScanDisplay_1._0.Tests
{
    /// <summary>
    /// Each display is joined as Form1 joins it: a real Panel, a seeded Random and a
    /// ResponseManager on a temp file. Grid cycles sleep a second each, so they are few.
    /// </summary>
    public class DisplayTests : IDisposable
    {
        readonly string responseFile = Path.GetTempFileName();
        readonly Panel pnlDisplay = new Panel();

        public void Dispose()
        {
            pnlDisplay.Dispose();
            File.Delete(responseFile);
        }

        [Fact]
        public void GridRecordsEachCycleColumnFirstWithItsResponse()
        {
            // One 60 pixel cell high and ten wide, so the row is always 0; seed 1 lights
            // columns 1 and 6 in the first two cycles.
            DisplayGrid grid = new DisplayGrid(pnlDisplay, 600, 60, new Random(1), new ResponseManager(responseFile));
            grid.OneCycle();
            grid.OneCycle();
            grid.HandleResponse();
            grid.OneCycle();
            Assert.Equal(new[] { "0,0,False,False", "1,0,True,False", "6,0,True,True" }, File.ReadAllLines(responseFile));
        }

        [Fact]
        public void GridCellSizeChangeResizesTheGrid()
        {
            DisplayGrid grid = new DisplayGrid(pnlDisplay, 600, 60, new Random(1), new ResponseManager(responseFile));
            grid.ClearDisplay();
            grid.SetGridDimensions(20);
            grid.OneCycle();
            grid.OneCycle();
            // 20 pixel cells give 30 columns and 3 rows; seed 1 lights column 3 of row 1, which
            // the 60 pixel grid did not have.
            Assert.Equal("3,1,True,False", File.ReadAllLines(responseFile)[1]);
        }

        [Fact]
        public void FlashRecordsAShownTargetAndTheResponseToIt()
        {
            // Seed 5 starts with the circle and draws it again in the first cycle.
            DisplayFlash flash = new DisplayFlash(pnlDisplay, 800, 600, new Random(5), new ResponseManager(responseFile));
            flash.ShowCurrentStimulus();
            flash.OneCycle();
            flash.HandleResponse();
            flash.OneCycle();
            string[] records = File.ReadAllLines(responseFile);
            Assert.EndsWith(",True,False", records[0]);
            Assert.EndsWith(",True,True", records[1]);
        }

        [Fact]
        public void WanderKeyPressRecordsWhereTheStimulusIsNow()
        {
            DisplayWander wander = new DisplayWander(pnlDisplay, 800, 600, new Random(1), new ResponseManager(responseFile));
            wander.OneCycle();
            wander.HandleResponse();
            // Centred at 375,275, one step moves it 2 to 4 across and 1 to 3 down or up.
            string[] fields = File.ReadAllLines(responseFile).Single().Split(',');
            Assert.InRange(Math.Abs(int.Parse(fields[0]) - 375), 2, 4);
            Assert.InRange(Math.Abs(int.Parse(fields[1]) - 275), 1, 3);
            Assert.Equal("True", fields[2]);
        }
    }
}
