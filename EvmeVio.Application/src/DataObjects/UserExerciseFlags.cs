/*
 * Bit flags; both uploads together give 3, and no upload gives 0.
 */
using System;

namespace EvmeVio.Application.DataObjects
{
    [Flags]
    public enum UserExerciseFlags
    {
        UploadedToLanvaRio3 = 1,
        UploadedToLanvaRio2 = 2
    }
}
