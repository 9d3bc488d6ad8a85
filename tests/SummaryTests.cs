using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VisualScanDisplay_1._0.Tests
{
    /// <summary>
    /// The responses file is written in the working directory, where the summaries go.
    /// </summary>
    public class SummaryTests : IDisposable
    {
        const string responseFile = "summaryTest.txt";

        // Row 0: a miss at column 0, one of two answered at column 2. Row 1: answered at
        // column 2, and a response at column 1 where nothing was shown.
        readonly string[] responses = { "0,0,True,False", "2,0,True,True", "2,0,True,False", "2,1,True,True", "1,1,False,True" };

        public void Dispose()
        {
            foreach (string fileName in Directory.GetFiles(".", "summaryTest*"))
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// The summaries end with a modal "Done" box; a timer closes it.
        /// </summary>
        static void CloseDoneBoxDuring(Action generate)
        {
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close());
                closer.Start();
                generate();
            }
        }

        [Fact]
        public void BinarySummaryMarksCellsWithAnUnansweredShownStimulus()
        {
            File.WriteAllLines(responseFile, responses);
            CloseDoneBoxDuring(() => new DataProcessingManager().GenerateBinarySummaryFiles(responseFile));
            Assert.Equal(new[] { "1,,1,", ",,," }, File.ReadAllLines("summaryTest_Binary.csv"));
        }

        [Fact]
        public void ProportionalSummaryGivesAnsweredOverShown()
        {
            File.WriteAllLines(responseFile, responses);
            CloseDoneBoxDuring(() => new DataProcessingManager().GenerateProportionalSummaryFiles(responseFile));
            Assert.Equal(new[] { "0,,0.5,", ",,1," }, File.ReadAllLines("summaryTest_Proportional.csv"));
        }

        [Fact]
        public void MalformedLineAbortsTheSummary()
        {
            File.WriteAllLines(responseFile, new[] { "0,0,True,False", "1,1,yes,no" });
            Assert.Throws<FormatException>(() => new DataProcessingManager().GenerateBinarySummaryFiles(responseFile));
            Assert.False(File.Exists("summaryTest_Binary.csv"));
        }
    }
}
