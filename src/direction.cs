/*
 * Names two directions, R and L, for use elsewhere.
 */
namespace ImageTuner
{
    enum direction
    {
        R,
        L
    }
}
