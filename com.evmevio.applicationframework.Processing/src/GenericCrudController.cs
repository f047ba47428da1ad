/*
 * Maps GET, PUT, POST and DELETE routes under the module path to an API service for one DTO type,
 * running reads in a session and writes in a transaction through the base class. Routes are
 * registered from the constructor, so overrides of MethodBehaviour and CreateCustomRoutes run
 * before a derived constructor body does. Each handler binds its input, delegates to Service, and
 * logs any exception before returning a 500 JSON response.
 */
using System;
using System.IO;
using System.Linq;
using com.evmevio.applicationframework.Domain;
using com.evmevio.applicationframework.Processing.ModelBinding;
using log4net;
using Nancy.ModelBinding;

namespace com.evmevio.applicationframework.Processing
{
    public abstract class GenericCrudController<TApiService, TDto, TId> : Controller
        where TDto : Dto<TId> 
        where TApiService : IApiService<TDto, TId>
    {
        private readonly IApplicationContext _context;
        protected TApiService Service { get; }

        /// <summary>
        /// Hides the base Logger, but both are created from GetType(), so base and derived messages
        /// reach the same logger.
        /// </summary>
        protected new ILog Logger { get; }

        protected virtual HttpMethodBeahavior MethodBehaviour => HttpMethodBeahavior.IfPostThenCreateIfPutThenUpdate;

        protected GenericCrudController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context,
            TApiService service, string uri) : base(unitOfWorkFactory, uri)
        {
            Logger = LogManager.GetLogger(GetType());
            _context = context;
            Service = service;
            CreateRoutes();
        }

        private void CreateRoutes()
        {
            var behaviour = MethodBehaviour;
            // Only IfPutThenCreateIfPostThenUpdate swaps the handlers; with the default or any
            // other value, POST creates and PUT updates.
            Func<object, object> post = behaviour == HttpMethodBeahavior.IfPutThenCreateIfPostThenUpdate ? (Func<object, object>)Update : Create, put = behaviour == HttpMethodBeahavior.IfPutThenCreateIfPostThenUpdate ? (Func<object, object>)Create : Update;

            this.Get["/"] = GetAll;
            this.Get["/{id}"] = GetById;
            this.Get["/count"] = GetCount;

            this.Put["/"] = put;
            this.Put["/{id}"] = put;

            this.Post["/"] = post;
            this.Post["/{id}"] = post;

            this.Delete["/{id}"] = Remove;

            CreateCustomRoutes();
        }

        protected virtual void CreateCustomRoutes()
        {
        }

        protected virtual object Remove(dynamic arg)
        {
            try
            {
                // The id comes from TryBind, so a binding failure yields null and a 400 response
                // instead of an exception.
                var idModel = TryBind<IdArgumentModel<TId>>();
                if (idModel == null)
                {
                    return BadRequest("specify id argument");
                }
                return InTransactionContext(unitOfWork =>
                    {
                        Service.Delete(unitOfWork, idModel.Id);
                        // The body wraps the whole bound id model under "id", not only its Id
                        // value.
                        return Ok(new { id = idModel });
                    }

                );
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);   
            } 
        }

        protected virtual dynamic Update(dynamic arg)
        {
            try
            {
                // Binds the DTO from the body alone, overwriting existing values, before the id is
                // bound separately.
                var model = this.Bind<TDto>(new BindingConfig(){BodyOnly = true,Overwrite = true});
                // The DTO binding has read the body stream, so rewinding lets the next bind read
                // it again along with route and query values.
                Request.Body.Position = 0;
                var idModel = TryBind<IdArgumentModel<TId>>();
                if (idModel == null)
                {
                    return BadRequest("specify id argument");
                }
                return InTransactionContext(unitOfWork =>
                {
                    return Ok(Service.Update(unitOfWork, idModel.Id, model));
                });
            }
            catch (Exception ex)
            {
                // Rewinds once more so the raw request body can be logged at warn level; disposing
                // the reader also disposes Request.Body.
                Request.Body.Position = 0;
                Logger.Error(ex);
                using (var reader = new StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(ex);
            }
        }


        protected virtual object Create(dynamic arg)
        {
            try
            {
                // Uses plain Bind, so binding errors throw and are caught below instead of
                // producing a default model.
                var model = this.Bind<TDto>();
                return InTransactionContext(unitOfWork => Ok(Service.Create(unitOfWork, model)));
            }
            catch (ModelBindingException mbe)
            {
                Logger.Error(mbe.Message);
                // Logs each failed property as "name => attempted value" to show which fields were
                // rejected.
                mbe.PropertyBindingExceptions.ToList().ForEach(e => Logger.Error(e.PropertyName + " => "+e.AttemptedValue));
                return InternalServerError(mbe);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);
            }
        }

        protected virtual dynamic GetById(dynamic arg)
        {
            try
            {
                var idModel = TryBind<IdArgumentModel<TId>>();
                if (idModel == null)
                {
                    return BadRequest("specify id argument");
                }
                return InSessionContext(unitOfWork =>
                {
                    var dato = Service.GetById(unitOfWork, idModel.Id);
                    // A null result from the service becomes 404, and its message interpolates
                    // arg, the route-parameter object.
                    return dato == null ? NotFound($"No entity found by id {arg}") : Ok(dato);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);
            }
        }

        protected virtual dynamic GetAll(dynamic args)
        {
            try
            {
                var query = Request.Query;
                // With no query keys it returns all entities; any key, e.g. "/?name=x", sends the
                // whole query dictionary to GetByQuery.
                return InSessionContext(unitOfWork => query.Keys.Count == 0 ? Ok(Service.GetAll(unitOfWork)) : Ok(Service.GetByQuery(unitOfWork, query)));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);
            }
        }

        public dynamic GetCount(dynamic arg)
        {
            try
            {
                var query = Request.Query;
                // Chooses between the total and the filtered count by the same query-key test as
                // GetAll and returns it as {"count": n}.
                return InSessionContext(unitOfWork => Ok(new { count = query.Keys.Count == 0 ? Service.GetCountAll(unitOfWork) : Service.GetCountByQuery(unitOfWork, query) }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return InternalServerError(ex);
            }
        }
    }
}
