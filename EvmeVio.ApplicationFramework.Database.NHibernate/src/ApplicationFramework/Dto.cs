namespace EvmeVio.ApplicationFramework
{
    /// <summary>
    /// Base of every transfer object that the API hands out and takes in.
    /// </summary>
    public class Dto
    {
    }
}
