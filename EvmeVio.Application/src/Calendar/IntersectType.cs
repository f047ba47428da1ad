/*
 * Internal enum; None is 0 and therefore the default value.
 */
namespace EvmeVio.Application.Calendar
{
  internal enum IntersectType
  {
    None,
    EndsWithin,
    StartsWithin,
    Overcasts,
    Splits,
  }
}
