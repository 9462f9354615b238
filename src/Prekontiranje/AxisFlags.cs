/*
 * Gives each axis's min and max side its own bit, so sides combine by bitwise OR into whole axes
 * or all sides.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Prekontiranje
{
    public enum AxisFlags : int
    {
        XMin = 1,
        XMax = 2,
        X = 3,
        YMin = 4,
        YMax = 8,
        Y = 12,
        ZMin = 16,
        ZMax = 32,
        Z = 48,
        [EditorBrowsable(EditorBrowsableState.Never)]
        AllMin = 21,
        [EditorBrowsable(EditorBrowsableState.Never)]
        AllMax = 42,
        [EditorBrowsable(EditorBrowsableState.Never)]
        All = 63,
    }
}
