/*
 * Holds one test's print data: a fixed id, name and description, plus settable combined, left and
 * right scores and a note; the print definition treats negative scores as missing.
 */
namespace EvmeVio.Modules.FunctionalMovementScreen
{
    public class FMSPrintResult
    {
        public FMSPrintResult(string id, string title, string description, int value, int valueLeft, int valueRight, string note)
        {
            Id = id;
            Name = title;
            Description = description;
            Value = value;
            ValueLeft = valueLeft;
            ValueRight = valueRight;
            Note = note;
        }

        #region public properties

        public string Id { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public int Value { get; set; }

        public int ValueLeft { get; set; }

        public int ValueRight { get; set; }

        public string Note { get; set; }

        #endregion

    }
}
