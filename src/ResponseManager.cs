using System;
using System.IO;

namespace VisualScanDisplay_1._0
{
    /// <summary>
    /// Appends each record to the run's responses file as one comma separated line, written when
    /// it is sent, so a run that is stopped or closed keeps all of it.
    /// </summary>
    public class ResponseManager
    {
        string responseFileName;
        public ResponseManager(string fileName)
        {
            responseFileName = fileName;
        }
        /// <summary>
        /// Writes "x,y,shown,responded"; the first field is the column or x, as
        /// DataProcessingManager reads it.
        /// </summary>
        public void SendFlashRecord(int x, int y, bool stimulusShown, bool userResponded)
        {
            WriteRecord(x, y, stimulusShown, userResponded);
        }
        public void SendWanderRecord(int x, int y, bool responseStateOff)
        {
            WriteRecord(x, y, responseStateOff);
        }
        void WriteRecord(params object[] fields)
        {
            File.AppendAllText(responseFileName, string.Join(",", fields) + Environment.NewLine);
        }
    }
}
