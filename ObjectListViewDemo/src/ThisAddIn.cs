namespace WordAddIn1
{
    using System;
    using System.Drawing;

    public class ThisAddIn
    {
        /// <summary>
        /// The screen's scaling: its DPI over the 96 of 100 %.
        /// </summary>
        public static float GetScalingFactor()
        {
            using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiY / 96f;
            }
        }
    }
}
