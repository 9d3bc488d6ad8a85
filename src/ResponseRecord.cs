namespace VisualScanDisplay_1._0
{
    /// <summary>
    /// One line of a responses file: the cell, whether the stimulus was shown and whether the
    /// user responded.
    /// </summary>
    public class ResponseRecord
    {
        public int Column { get; set; }
        public int Row { get; set; }
        public bool StimulusShown { get; set; }
        public bool UserResponded { get; set; }
        public ResponseRecord(int column, int row, bool stimulusShown, bool userResponded)
        {
            Column = column;
            Row = row;
            StimulusShown = stimulusShown;
            UserResponded = userResponded;
        }
    }
}
