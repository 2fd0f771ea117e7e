/*
 * Four operation codes, Plus through div, numbered explicitly from 0 to 3.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalcControl
{
    public enum Operation
    {
        Plus = 0,
        Minus = 1,
        Mult = 2,
        div = 3,
    }
}
