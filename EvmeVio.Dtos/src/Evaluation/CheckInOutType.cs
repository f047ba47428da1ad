/*
 * Check-in direction; Nothing is 0, so an unset value means neither.
 */
namespace EvmeVio.Dtos.Evaluation
{
   public enum CheckInOutType
      {
        Nothing = 0,
        CheckIn = 1,
        CheckOut = 2
    }      
 }
