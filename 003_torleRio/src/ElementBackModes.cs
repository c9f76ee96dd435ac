/*
 * Declares three background fill modes, numbered 0 to 2 in the order they are declared.
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum ElementBackModes
    {
        SingleColor, GradientColor, Picture
    }
}
