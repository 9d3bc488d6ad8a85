/*
 * Runs a flash task on a panel: each cycle reports the last stimulus, clears it, pauses, then
 * picks a circle target or triangle distractor at a random place and usually draws it. The shown
 * and responded flags build up between cycles and go to the ResponseManager at the start of the
 * next OneCycle, so a HandleResponse call is credited to whatever was on screen since the last
 * cycle. Drawing goes straight to the panel's Graphics with no off-screen buffer.
 */
using System;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;

namespace VisualScanDisplay_1._0
{
    public class DisplayFlash
    {
        Color backgroundColour;
        Graphics displayCanvas;
        Rectangle displayRect;
        /// <summary>
        /// True only while a drawn stimulus is the target; a drawn distractor or an undrawn cycle
        /// leaves it false.
        /// </summary>
        bool targetShown;
        bool userResponded;
        Bitmap circleStimulusImage;
        Bitmap triangleStimulusImage;
        int stimulusXLoc;
        int stimulusYLoc;
        int stimulusDiameter;
        Stimulus whiteCircleStimulus;
        Stimulus whiteTriangleStimulus;
        Stimulus targetStimulus;
        Stimulus distractorStimulus;
        Stimulus currentStimulus;
        ResponseManager responseManager;
        Panel pnlDisplay;
        Random rGen;
        public DisplayFlash(Panel startPnlDisplay, int displayWidth, int displayHeight, Random startRGen, ResponseManager startResponseManager)
        {
            rGen = startRGen;
            responseManager = startResponseManager;
            pnlDisplay = startPnlDisplay;
            pnlDisplay.Width = displayWidth;
            pnlDisplay.Height = displayHeight;
            displayRect = new Rectangle(0, 0, displayWidth, displayHeight);
            backgroundColour = pnlDisplay.BackColor;
            displayCanvas = pnlDisplay.CreateGraphics();
            circleStimulusImage = new Bitmap("whiteCircle.png");
            triangleStimulusImage = new Bitmap("whiteTriangle.png");
            stimulusDiameter = Constants.STIMULUS_DIMENSION;
            targetShown = false;
            userResponded = false;
            // Both shapes share one start point and zero velocity, so bounds-check Move calls do
            // not shift them: each place is drawn within the limits that BoundsCheckStimulus sets.
            stimulusXLoc = rGen.Next(displayRect.Width - stimulusDiameter);
            stimulusYLoc = rGen.Next(displayRect.Height - 2 * stimulusDiameter);
            whiteCircleStimulus = new Stimulus(stimulusXLoc, stimulusYLoc, 0, 0, true, circleStimulusImage, stimulusDiameter, backgroundColour);
            whiteTriangleStimulus = new Stimulus(stimulusXLoc, stimulusYLoc, 0, 0, false, triangleStimulusImage, stimulusDiameter, backgroundColour);
            targetStimulus = whiteCircleStimulus;
            distractorStimulus = whiteTriangleStimulus;
            // The first pick uses even odds; later cycles use TARGET_PROBABILITY.
            if (rGen.Next(2) == 0)
            {
                currentStimulus = targetStimulus;
            }
            else
            {
                currentStimulus = distractorStimulus;
            }
        }
        internal void OneCycle()
        {
            // The record is sent before the flags are reset, so it describes the stimulus just
            // shown.
            responseManager.SendFlashRecord(currentStimulus.XLoc, currentStimulus.YLoc, targetShown, userResponded);
            targetShown = false;
            userResponded = false;
            currentStimulus.Erase(displayCanvas);
            // Blocks the calling thread for DELAY_DURATION milliseconds; on the UI thread the form
            // handles no input meanwhile.
            System.Threading.Thread.Sleep(Constants.DELAY_DURATION);
            // Next(100) yields 0 to 99, so a value of 65 picks the target on 65 of 100 outcomes.
            if (rGen.Next(100) < Constants.TARGET_PROBABILITY)
            {
                currentStimulus = targetStimulus;
            }
            else
            {
                currentStimulus = distractorStimulus;
            }
            // The bound is exclusive: width 800 and size 50 give X from 0 to 749. A panel smaller
            // than the stimulus makes the bound negative and Next throws.
            currentStimulus.XLoc = rGen.Next(displayRect.Width - currentStimulus.StimulusDimension);
            currentStimulus.YLoc = rGen.Next(displayRect.Height - 2 * currentStimulus.StimulusDimension);
            BoundsCheckStimulus();
            // About one cycle in ten draws nothing, so the next record reports no target.
            if (rGen.Next(100) < Constants.STIMULUS_PROBABILITY)
            {
                ShowCurrentStimulus();
            }
        }
        /// <summary>
        /// Both shapes are resized together, so switching between them keeps one size; the next
        /// cycle's placement uses it.
        /// </summary>
        internal void SetStimulusDimension(int newCellDimension)
        {
            whiteCircleStimulus.StimulusDimension = newCellDimension;
            whiteTriangleStimulus.StimulusDimension = newCellDimension;
        }
        public void BoundsCheckStimulus()
        {
            if (currentStimulus.XLoc < 0 || currentStimulus.XLoc > displayRect.Width - currentStimulus.StimulusDimension)
            {
                currentStimulus.XVel *= -1;
                currentStimulus.Move();
            }
            // Twice the stimulus size is held back at the bottom edge, against one size at the
            // right edge.
            int fudgeFactor = 2 * currentStimulus.StimulusDimension;
            if (currentStimulus.YLoc < 0 || currentStimulus.YLoc > displayRect.Height - fudgeFactor)
            {
                currentStimulus.YVel *= -1;
                currentStimulus.Move();
            }
        }
        public void ShowCurrentStimulus()
        {
            targetShown = currentStimulus.IsTarget;
            currentStimulus.Draw(displayCanvas);
        }
        public void HandleResponse()
        {
            // Several presses in one cycle count as one response; the flag stays set until the
            // next OneCycle sends it.
            userResponded = true;
            SystemSounds.Exclamation.Play();
        }



    }
}
