/*
 * A mutable pair type. Inside this namespace, the reader's substitution lists resolve Tuple to
 * this class rather than System.Tuple.
 */
namespace EvmeVio.Application.Tools.CSV.Specific
{
    public class Tuple<T, T1>
    {
        public T Item1 { get; set; }
        public T1 Item2 { get; set; }

        public Tuple()
        {
            
        }

        public Tuple(T t1, T1 t2)
        {
            Item1 = t1;
            Item2 = t2;
        }
    }
}
