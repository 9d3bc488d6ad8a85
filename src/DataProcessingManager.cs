/*
 * Turns a text file of per-trial response records into a CSV grid summary. Each public Generate
 * method runs one chain: parse every line, size the grids from the largest row and column, count
 * shown and shown-and-answered trials per cell, then write either a missed mark or an answered
 * proportion per cell, one CSV line per grid row. The grids are fields that each call overwrites,
 * so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VisualScanDisplay_1._0
{
    public class DataProcessingManager
    {
        List<ResponseRecord> allResponses;
        double[,] trialCounts; // allow division
        double[,] correctResponseCounts; // allow division
        double[,] correctResponseProportions;
        double[,] missCounts;
        /// <summary>
        /// Largest indices in the last file; the grids run from 0 to these inclusive.
        /// </summary>
        int maxColumn;
        int maxRow;

        public DataProcessingManager()
        {
            allResponses = new List<ResponseRecord>();
        }

        /// <summary>
        /// A line the parser rejects throws and abandons the whole load; the using block still
        /// closes the reader.
        /// </summary>
        List<ResponseRecord> LoadResponseFile(string fileName)
        {
            List<ResponseRecord> allResponseRecords = new List<ResponseRecord>();
            string currentLine;
            using (StreamReader myReader = new StreamReader(fileName))
            {
                while ((currentLine = myReader.ReadLine())  != null)
                {
                    allResponseRecords.Add(ParseStringToResponseRecord(currentLine));
                }
            }
            return allResponseRecords;
        }
        /// <summary>
        /// One is added because indices are used directly: a largest row of 7 gives rows 0 to 7.
        /// The maxima start at 0, so an empty file still yields 1 by 1 grids.
        /// </summary>
        void AllocateArrayMemory(List<ResponseRecord> currentResponses)
        {
            maxColumn = getMaxColumn(currentResponses);
            maxRow = getMaxRow(currentResponses);
            trialCounts = new double[maxRow + 1, maxColumn + 1];
            correctResponseCounts = new double[maxRow + 1, maxColumn + 1];
            correctResponseProportions = new double[maxRow + 1, maxColumn + 1]; // only use if making this sort of file
            missCounts = new double[maxRow + 1, maxColumn + 1]; // only use if making this sort of file
        }
        /// <summary>
        /// Responses to unshown stimuli are not counted. Row and column are array indices, so a
        /// negative value throws.
        /// </summary>
        void LoadCountArrays(List<ResponseRecord> currentResponses)
        {
            foreach (ResponseRecord currentResponse in currentResponses)
            {
                int iCol = currentResponse.Column;
                int iRow = currentResponse.Row;
                if (currentResponse.StimulusShown)
                {
                    trialCounts[iRow, iCol]++;
                }
                if (currentResponse.StimulusShown && currentResponse.UserResponded)
                {
                    correctResponseCounts[iRow, iCol]++;
                }
            }
        }
        StreamWriter SetUpOutputStreamWriter(string fileName, bool proportional) // allow to write either a binary seen/missed file, or a proportional "accuracy" file
        {
            // Only the name after the last backslash is kept, so the summary is created in the
            // current working directory.
            string[] fileNameSplit = fileName.Split('\\');
            string onlyFileName = fileNameSplit.Last();
            // Drops the last four characters, expecting a dot and three-letter extension: data.txt
            // becomes data_Binary.csv.
            string onlyFileNameMinusExtension = onlyFileName.Substring(0, onlyFileName.Length - 4);
            if (proportional)
            {
                onlyFileNameMinusExtension += "_Proportional";
            }
            else
            {
                onlyFileNameMinusExtension += "_Binary";
            }
            onlyFileNameMinusExtension += ".csv";
            return new StreamWriter(onlyFileNameMinusExtension);
        }
        public void GenerateBinarySummaryFiles(string fileName)
        {
            allResponses = LoadResponseFile(fileName);
            AllocateArrayMemory(allResponses);
            LoadCountArrays(allResponses);
            for (int i = 0; i <= maxRow; i++)
            {
                for (int j = 0; j <= maxColumn; j++)
                {
                    // Missed means some shown trial went unanswered: 3 shown and 2 answered gives
                    // 1, 3 and 3 gives 0; cells with no shown trial stay 0.
                    if (trialCounts[i, j] > 0 && trialCounts[i, j] != correctResponseCounts[i, j])
                    {
                        missCounts[i, j] = 1;
                    }
                }
            }
            StreamWriter outputFile = SetUpOutputStreamWriter(fileName, false);
            for (int i = 0; i <= maxRow; i++)
            {
                for (int j = 0; j <= maxColumn; j++)
                {
                    // Missed cells print 1, others print nothing, and every cell, the last in a
                    // row included, is followed by a comma.
                    if (missCounts[i, j] > 0)
                    {
                        outputFile.Write("1");
                    }
                    outputFile.Write(",");
                }
                outputFile.WriteLine();
            }
            outputFile.Close();
            MessageBox.Show("Done");
        }
        public void GenerateProportionalSummaryFiles(string fileName)
        {
            allResponses = LoadResponseFile(fileName);
            AllocateArrayMemory(allResponses);
            LoadCountArrays(allResponses);
            for (int i = 0; i <= maxRow; i++)
            {
                for (int j = 0; j <= maxColumn; j++)
                {
                    // Skipping empty cells avoids a 0/0 that would give NaN.
                    if (trialCounts[i, j] > 0)
                    {
                        // Double division keeps the fraction: 2 answered of 3 shown gives about
                        // 0.667.
                        correctResponseProportions[i, j] = correctResponseCounts[i, j] / trialCounts[i, j];
                    }
                }
            }
            StreamWriter outputFile = SetUpOutputStreamWriter(fileName, true);
            for (int i = 0; i <= maxRow; i++)
            {
                for (int j = 0; j <= maxColumn; j++)
                {
                    // Cells without shown trials stay blank, so they differ from a real proportion
                    // of 0.
                    if (trialCounts[i, j] > 0)
                    {
                        outputFile.Write(correctResponseProportions[i, j]);
                    }
                    outputFile.Write(",");
                }
                outputFile.WriteLine();
            }
            outputFile.Close();
            MessageBox.Show("Done");
        }

        int getMaxColumn(List<ResponseRecord> responseList)
        {
            int maxColumn = 0;
            foreach (ResponseRecord currentRecord in responseList)
            {
                if (currentRecord.Column > maxColumn)
                {
                    maxColumn = currentRecord.Column;
                }
            }
            return maxColumn;
        }
        int getMaxRow(List<ResponseRecord> responseList)
        {
            int maxRow = 0;
            foreach (ResponseRecord currentRecord in responseList)
            {
                if (currentRecord.Row > maxRow)
                {
                    maxRow = currentRecord.Row;
                }
            }
            return maxRow;
        }


        /// <summary>
        /// Expects four comma-separated fields: two whole numbers within the Int16 range, then two
        /// booleans such as True or false. Fewer fields throw IndexOutOfRangeException, extra
        /// fields are ignored, and bad values throw FormatException or OverflowException.
        /// </summary>
        ResponseRecord ParseStringToResponseRecord(string currentRecord)
        {
            string[] splitRecord = currentRecord.Split(',');
            int x = Convert.ToInt16(splitRecord[0]);
            int y = Convert.ToInt16(splitRecord[1]);
            bool isShown = Convert.ToBoolean(splitRecord[2]);
            bool isResponded = Convert.ToBoolean(splitRecord[3]);
            return new ResponseRecord(x, y, isShown, isResponded);
        }
    }
}
