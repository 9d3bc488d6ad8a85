/*
 * Shared tuning values: percentage chances tested against draws of 0 to 99, a Thread.Sleep delay
 * in milliseconds, and the default stimulus size in pixels.
 */
namespace VisualScanDisplay_1._0
{
    public static class Constants
    {
        public static int STIMULUS_PROBABILITY = 90;
        public static int TARGET_PROBABILITY = 65;
        public static int WANDER_PROBABILITY = 25;
        public static int REORIENT_PROBABILTY = 1;
        public static int FIXATION_DURATION = 500;
        public static int DELAY_DURATION = 500;
        public static int STIMULUS_DIMENSION = 50;
    }
}
