/*
 * Holds mutable drag state: X/Y coordinates, their Inc counterparts, an active flag and a drag
 * mode.
 */
using System;

namespace CreateWaveControl
{
    public class DragData
    {
        public double X = 0;
        public double Y = 0;
        public double IncX = 0;
        public double IncY = 0;
        public Boolean bDrag = false;
        /// <summary>
        /// Starts at MODE_NONE.
        /// </summary>
        public SubWaveControl.DrugMode DragMode = SubWaveControl.DrugMode.MODE_NONE;
    }
}
