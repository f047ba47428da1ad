/*
 * Reads invoice number records through a repository created per call, either by generated number
 * or as the highest number in a year.
 */
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.ApplicationFramework.Services;
using EvmeVio.BL.Repositories.BackOffice;
using EvmeVio.BL.Services;
using EvmeVio.Entities.BackOffice;
using System.Linq;

namespace EvmeVio.Entities.Services.BackOffice
{
    public class MCInvoiceNumberEntityService : MCEntityService<IMCInvoiceNumberRepository, MCInvoiceNumber>
    {
        public MCInvoiceNumberEntityService(IRepositoryFactory repositoryFactory, IEntityMerger entityMerger) : base(repositoryFactory, entityMerger)
        {
        }

        public MCInvoiceNumber GetLastByYear(IUnitOfWork unitOfWork, int year)
        {
            // Sorts the year's records by Number descending and returns the first, so numbers 4,
            // 12 and 7 give the record with 12; a year with no records gives null.
            return CreateRepository(unitOfWork).GetByYear(year).OrderByDescending(entity => entity.Number).FirstOrDefault();
        }

        public MCInvoiceNumber GetByGeneratedNumber(IUnitOfWork unitOfWork, string generatedNumber)
        {
            return CreateRepository(unitOfWork).GetByGeneratedNumber(generatedNumber);
        }
    }
}
