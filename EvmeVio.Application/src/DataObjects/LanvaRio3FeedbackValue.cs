/*
 * Signed feedback values: TooHard is -1, Good is 0, TooEasy is 1.
 */
namespace EvmeVio.Application.DataObjects
{
    public enum LanvaRio3FeedbackValue
    {
        TooHard = -1,
        Good = 0,
        TooEasy = 1,
    }
}
