/*
 * The values have no explicit numbers, so each equals its position, from Hour at 0.
 */
using System.Resources;

namespace EvmeVio.Application.Workout
{
  public enum LanvaRioAbbreviationType
  {
    Hour,
    Minute,
    Seconds,
    ToBeDiscarded,
    NotEmpty,
    Empty,
    Meter
  }
}
