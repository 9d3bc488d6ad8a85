/*
 * Moves one stimulus around a panel, composing each frame in an off-screen bitmap and copying it
 * whole to the panel. Each OneCycle may re-pick the speed and rarely reverse an axis, then erases,
 * moves, keeps the stimulus inside the panel and redraws. HandleResponse sends the current
 * position and ResponseStateOff through the ResponseManager at the moment of the press rather than
 * at the next cycle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisualScanDisplay_1._0
{
    class DisplayWander
    {
        Panel pnlDisplay;
        ResponseManager responseManager;
        Random rGen;
        Color backgroundColour;
        Graphics mainCanvas;
        Bitmap offScreenBitmap;
        Graphics offScreenCanvas;
        Bitmap circleStimulusImage;
        Bitmap triangleStimulusImage;
        int stimulusXLoc;
        int stimulusYLoc;
        int stimulusXVelBase;
        int stimulusYVelBase;
        int stimulusVariability;
        int stimulusXVel;
        int stimulusYVel;
        int stimulusDiameter;
        int wanderProb;
        int reorientProb;
        int targetProb;
        Stimulus whiteCircleStimulus;
        Stimulus whiteTriangleStimulus;
        Stimulus currentStimulus;
        int displayHeight;
        int displayWidth;
        /// <summary>
        /// Sent unchanged with each response record; it starts true and this class never changes it
        /// afterwards.
        /// </summary>
        public bool ResponseStateOff { get; set; }
        public DisplayWander(Panel pnlDisplay, int displayWidth, int displayHeight, Random rGen, ResponseManager responseManager)
        {
            this.pnlDisplay = pnlDisplay;
            this.displayWidth = displayWidth;
            this.displayHeight = displayHeight;
            this.rGen = rGen;
            this.responseManager = responseManager;
            // Frames are built here and shown with one DrawImage, so the panel never shows an
            // erased but not redrawn frame.
            offScreenBitmap = new Bitmap(displayWidth, displayHeight);
            offScreenCanvas = Graphics.FromImage(offScreenBitmap);
            mainCanvas = pnlDisplay.CreateGraphics();
            circleStimulusImage = new Bitmap("whiteCircle.png");
            triangleStimulusImage = new Bitmap("whiteTriangle.png");
            // Stimuli get black as their background colour here, where DisplayFlash uses the
            // panel's BackColor.
            backgroundColour = Color.Black;
            stimulusDiameter = Constants.STIMULUS_DIMENSION;
            wanderProb = Constants.WANDER_PROBABILITY;
            reorientProb = Constants.REORIENT_PROBABILTY;
            ResponseStateOff = true;
            stimulusXVelBase = 2;
            stimulusYVelBase = 1;
            stimulusVariability = 3;
            // Each base speed is flipped with even odds, so the stimulus starts in a random direction.
            stimulusXVel = stimulusXVelBase;
            stimulusYVel = stimulusYVelBase;
            if (rGen.Next(2) == 0)
            {
                stimulusXVel *= -1;
            }
            if (rGen.Next(2) == 0)
            {
                stimulusYVel *= -1;
            }
            // Centres the stimulus: an 800 by 600 panel with a 50-pixel stimulus starts it at
            // (375, 275).
            stimulusXLoc = displayWidth/2-stimulusDiameter/2;
            stimulusYLoc = displayHeight/2-stimulusDiameter/2;
            whiteCircleStimulus = new Stimulus(stimulusXLoc, stimulusYLoc, stimulusXVel, stimulusYVel, true, circleStimulusImage, stimulusDiameter, backgroundColour);
            whiteTriangleStimulus = new Stimulus(stimulusXLoc, stimulusYLoc, stimulusXVel, stimulusYVel, false, triangleStimulusImage, stimulusDiameter, backgroundColour);
            currentStimulus = whiteCircleStimulus;
            // This call sets the speeds and keeps the directions chosen above.
            ResetCurrentStimululsVelocities();
        }

        public void OneCycle()
        {
            ProbWanderStimulus();
            ProbSwitchStimulus();
            // Erase runs before Move, so it works on the position drawn in the previous cycle.
            currentStimulus.Erase(offScreenCanvas);
            currentStimulus.Move();
            BoundsCheckStimulus();
            currentStimulus.Draw(offScreenCanvas);
            mainCanvas.DrawImage(offScreenBitmap, 0, 0);
        }
        public void BoundsCheckStimulus()
        {
            // Width 800 and size 50 allow X from 0 to 750; height 600 allows Y from 0 to 500,
            // since twice the size is held back at the bottom. Leaving the range reverses that
            // axis and calls Move again.
            if (currentStimulus.XLoc < 0 || currentStimulus.XLoc > displayWidth - currentStimulus.StimulusDimension)
            {
                currentStimulus.XVel *= -1;
                currentStimulus.Move();
            }
            int fudgeFactor = 2 * currentStimulus.StimulusDimension;
            if (currentStimulus.YLoc < 0 || currentStimulus.YLoc > displayHeight - fudgeFactor)
            {
                currentStimulus.YVel *= -1;
                currentStimulus.Move();
            }
        }
        public void HandleResponse()
        {
            responseManager.SendWanderRecord(currentStimulus.XLoc, currentStimulus.YLoc, ResponseStateOff);
            System.Media.SystemSounds.Exclamation.Play();
        }
        void ProbSwitchStimulus()
        {
            
        }
        /// <summary>
        /// Magnitudes are base plus 0 to variability minus 1: X from 2 to 4 and Y from 1 to 3. Each
        /// sign is copied from the current velocity, and a zero velocity counts as positive.
        /// </summary>
        void ResetCurrentStimululsVelocities()
        {


            int xMod = stimulusXVelBase + rGen.Next(stimulusVariability);
            int yMod = stimulusYVelBase + rGen.Next(stimulusVariability);
            if (currentStimulus.XVel < 0)
            {
                xMod *= -1;

            }
            if (currentStimulus.YVel < 0)
            {
                yMod *= -1;

            }
            currentStimulus.XVel = xMod;
            currentStimulus.YVel = yMod;
        }
        void ProbSwapAxes()
        {
            // Each axis flips independently with a reorientProb in 100 chance, so both may flip in
            // one call.
            if (rGen.Next(100) < reorientProb)
            {
                currentStimulus.XVel *= -1;
            }
            if (rGen.Next(100) < reorientProb)
            {
                currentStimulus.YVel *= -1;
            }
        }

        void ProbWanderStimulus()
        {
            // At 25, a quarter of cycles re-pick speeds; flips happen only then, so each axis
            // reverses in about 0.25 of 100 cycles.
            if (rGen.Next(100) < wanderProb)
            {
                ResetCurrentStimululsVelocities();
                ProbSwapAxes();
            }
        }
    }
}
