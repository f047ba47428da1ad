/*
 * Lists the kinds of training plan, message, exercise unit and exercise parameter.
 */
namespace EvmeVio.Application.SyncServices.ApiConnector.DTOs
{
    public enum TrainingplanType
    {
        normal,
        zirkel,
        tabata
    }

    public enum MessageType
    {
        image,
        text,
        radio,
        exercise
    }

    public enum ExerciseParameterUnit
    {
        /// <summary>
        /// Units are grouped by tens: weights 1 to 3, times 11 to 13, distances 21 to 23, then kmh,
        /// msec and watt at 31 to 33, and pulse at 40.
        /// </summary>
        empty = 0,

        // Gewicht
        g = 1,
        kg = 2,
        lbs = 3,

        // Zeit
        sec = 11,
        min = 12,
        h = 13,

        // Entfernung
        cm = 21,
        m = 22,
        km = 23,

        // Geschwindigkeit
        kmh = 31,

        msec = 32,
        watt = 33,

        // Puls
        bpm = 40
    }

    public enum ExerciseParameterType
    {
        gewicht = 2,
        wiederholungen = 1,
        dauer = 3,
        distanz = 4,
        pause = 6,
        geschwindigkeit = 5,
        schritte = 7,
        puls = 8,
        minpuls = 9,
        maxpuls =10,
        belastung =11,
        other = 12,
        /// <summary>
        /// empty has no explicit value, so it becomes 13, one above other = 12, even though the
        /// members above are listed out of numeric order.
        /// </summary>
        empty
    }
}
