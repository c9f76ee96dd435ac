/*
 * Declares two button kinds, numbered implicitly: Link is 0 and Module is 1.
 */
using System.Linq.Expressions;

namespace torleRio
{
    public enum ButtonTypes
    {
        Link, Module
    }
}
