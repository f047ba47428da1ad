/*
 * Lists document categories numbered 0 to 8, with sonstiges set apart at 100.
 */
namespace EvmeVio.Application.SyncServices.TrainingFeedback
{
    public enum DocumentType
    {
        ohneKategorie = 0,
        checkUp = 1,
        trainingsplan = 2,
        agb = 3,
        vertrag = 4,
        datenschutz = 5,
        arztbrief = 6,
        befund = 7,
        anamnesis = 8,
        sonstiges = 100

    }
}
