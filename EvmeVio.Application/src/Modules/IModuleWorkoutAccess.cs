/*
 * Lets a module add or remove indications and contraindications and set a training level as a
 * whole number.
 */
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Application.Modules
{
    public interface IModuleWorkoutAccess
    {
        void AddIndication(Indication indication);
        void RemoveIndication(Indication indication);

        void AddContraindication(Contraindication contraindication);
        void RemoveContraindication(Contraindication contraindication);

        void SetTrainingsLevel(int level);
    }
}
