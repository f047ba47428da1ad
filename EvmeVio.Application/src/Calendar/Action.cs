/*
 * Void delegate with six arguments; inside this namespace it takes precedence over System.Action.
 */
namespace EvmeVio.Application.Calendar
{
    public delegate void Action<T1, T2, T3, T4, T5, T6>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6);
}
