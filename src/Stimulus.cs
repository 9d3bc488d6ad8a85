using System.Drawing;

namespace VisualScanDisplay_1._0
{
    /// <summary>
    /// One shape on the display: its image drawn as a StimulusDimension square at (XLoc, YLoc),
    /// moved by its velocity and erased in the background colour.
    /// </summary>
    public class Stimulus
    {
        Bitmap stimulusImage;
        Brush backgroundBrush;
        public int XLoc { get; set; }
        public int YLoc { get; set; }
        public int XVel { get; set; }
        public int YVel { get; set; }
        public int StimulusDimension { get; set; }
        public bool IsTarget { get; set; }
        public Stimulus(int xLoc, int yLoc, int xVel, int yVel, bool isTarget, Bitmap image, int stimulusDimension, Color backgroundColour)
        {
            XLoc = xLoc;
            YLoc = yLoc;
            XVel = xVel;
            YVel = yVel;
            IsTarget = isTarget;
            stimulusImage = image;
            StimulusDimension = stimulusDimension;
            backgroundBrush = new SolidBrush(backgroundColour);
        }
        public void Draw(Graphics canvas)
        {
            canvas.DrawImage(stimulusImage, XLoc, YLoc, StimulusDimension, StimulusDimension);
        }
        public void Erase(Graphics canvas)
        {
            canvas.FillRectangle(backgroundBrush, XLoc, YLoc, StimulusDimension, StimulusDimension);
        }
        public void Move()
        {
            XLoc += XVel;
            YLoc += YVel;
        }
    }
}
