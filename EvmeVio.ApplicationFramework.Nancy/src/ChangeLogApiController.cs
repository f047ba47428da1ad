/*
 * Narrows the generic API controller to change-logged DTOs and replaces hard deletion with a soft
 * delete; all other routes are inherited unchanged.
 */
using System;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Services;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public abstract class ChangeLogApiController<TService, TDto> : ApiController<TService, TDto> where TService : IChangeLogApiService<TDto> where TDto : MCChangeLoggedDto
    {
        protected ChangeLogApiController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, TService service, string uri) : base(unitOfWorkFactory, context, service, uri)
        {
        }

        protected override dynamic Remove(dynamic arg)
        {
            try
            {
                var idModel = TryBind<IdArgument>();

                // A missing id gives 400. Otherwise the soft delete runs in a transaction, and its
                // return value, not the id, is sent as JSON.
                return idModel == null ? BadRequest("specify id argument") : InTransactionContext(delegate(IUnitOfWork unitOfWork)
                {
                    return Ok(Service.SoftDelete(unitOfWork, idModel.Id));
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }
    }
}
