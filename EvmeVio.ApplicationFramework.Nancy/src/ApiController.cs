/*
 * Exposes a generic REST resource over a service. The constructor registers GET (all, by id,
 * count), PUT, POST and DELETE routes, then lets subclasses add their own. Each handler binds its
 * input and runs the service call inside a unit of work from the base Controller: a transaction
 * for writes, a plain session for reads. The result, or any exception, is turned into a JSON
 * response. Before each unit of work is created, the current Nancy user is copied into the shared
 * application context, which is then applied to the new unit of work.
 */
using System;
using System.IO;
using System.Linq;
using EvmeVio.ApplicationFramework.Database;
using EvmeVio.BL;
using EvmeVio.BL.Authorization;
using EvmeVio.BL.Dtos;
using EvmeVio.BL.Extensions;
using EvmeVio.BL.Services;
using Nancy;
using Nancy.ModelBinding;
using log4net;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public abstract class ApiController<TApiService, TDto> : Controller where TApiService : IApiService<TDto> where TDto : MCDto
    {
        /// <summary>
        /// Shared application context: it supplies route settings at construction and receives the
        /// authorized user before each session.
        /// </summary>
        private readonly IApplicationContext _context;


        protected ApiController(IUnitOfWorkFactory unitOfWorkFactory, IApplicationContext context, TApiService service, string uri) : base(unitOfWorkFactory, uri)
        {
            Logger = LogManager.GetLogger(GetType());
            _context = context;
            Service = service;
            // Routes are registered in the constructor, so Service and _context must be assigned
            // before this call.
            CreateRoutes();
        }

        protected TApiService Service { get; }

        protected new ILog Logger { get; }

        private void CreateRoutes()
        {
            // PUT runs Update only when this setting is exactly "update"; any other value, or a
            // missing setting, gives Create. POST runs Create only for "create". With put="update"
            // and post="create" the two verbs are swapped.
            var createRoute = _context.Settings["server", "routes.methods.put"] ?? "create";
            var updateRoute = _context.Settings["server", "routes.methods.post"] ?? "update";

            var routeMethods = new
            {
                Put = createRoute == "update" ? Update : (Func<dynamic, dynamic>) Create,
                Post = updateRoute == "create" ? Create : (Func<dynamic, dynamic>) Update
            };

            Get["/"] = GetAll;
            Get["/{id}"] = GetById;
            Get["/count"] = GetCount;

            // Each verb takes the same handler with or without an id segment, and the handlers get
            // the id through TryBind.
            Put["/"] = routeMethods.Put;
            Put["/{id}"] = routeMethods.Put;
            Post["/"] = routeMethods.Post;
            Post["/{id}"] = routeMethods.Post;

            Delete["/{id}"] = Remove;

            CreateCustomRoutes();
        }

        protected virtual void CreateCustomRoutes()
        {
        }

        protected virtual dynamic Remove(dynamic arg)
        {
            try
            {
                var idModel = TryBind<IdArgument>();

                // A failed bind yields null and a 400. On success the response echoes the id
                // wrapped as {idModel: ...} rather than the deleted record.
                return idModel == null ? BadRequest("specify id argument") : InTransactionContext(unitOfWork =>
                {
                    Service.Delete(unitOfWork, idModel.Id);
                    return Ok(new {idModel});
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        protected virtual dynamic Update(dynamic arg)
        {
            try
            {
                // Binding the DTO reads the body and advances the request stream, so the position
                // is reset for the id bind and, on failure, for logging.
                var model = this.Bind<TDto>(new BindingConfig {BodyOnly = true, Overwrite = true});
                Request.Body.Position = 0;

                var idModel = TryBind<IdArgument>();

                return idModel == null ? BadRequest("specify id argument") : InTransactionContext(unitOfWork => Ok(Service.Update(unitOfWork, idModel.Id, model)));
            }
            catch (Exception e)
            {
                // Rewinds the body so the whole raw payload can be logged as a warning before the
                // 500.
                Request.Body.Position = 0;
                Logger.Error(e);
                using (var reader = new StreamReader(Request.Body))
                {
                    Logger.Warn(reader.ReadToEnd());
                }
                return InternalServerError(e);
            }
        }

        protected virtual dynamic Create(dynamic arg)
        {
            try
            {
                var model = this.Bind<TDto>();

                return InTransactionContext(unitOfWork => Ok(Service.Create(unitOfWork, model)));
            }
            catch (ModelBindingException e)
            {
                Logger.Error(e.Message);
                // Logs each property that failed to bind with the value it was given, then answers
                // 500 as for any other error.
                e.PropertyBindingExceptions.ToList().ForEach(ex => Logger.Error($"{ex.PropertyName} => {ex.AttemptedValue}"));
                return InternalServerError(e);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        protected virtual dynamic GetById(dynamic arg)
        {
            try
            {
                var idModel = TryBind<IdArgument>();

                return idModel == null ? BadRequest("specify id argument") : InSessionContext(unitOfWork =>
                {
                    var result = Service.GetById(unitOfWork, idModel.Id);

                    // A null result from the service becomes a 404 instead of an empty 200.
                    return result != null ? Ok(result) : NotFound($"No entity found by id {arg}");
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        protected virtual dynamic GetAll(dynamic args)
        {
            try
            {
                dynamic query = Request.Query;

                return InSessionContext(delegate(IUnitOfWork unitOfWork)
                {
                    // Any query-string key switches to the filtered query, which receives the
                    // whole query collection. With no keys, every entity is returned.
                    return query.Keys.Count != 0 ? Ok(Service.GetByQuery(unitOfWork, query)) : Ok(Service.GetAll(unitOfWork));
                });
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        public dynamic GetCount(dynamic arg)
        {
            try
            {
                dynamic query = Request.Query;

                // Answers {Count: n}; as in GetAll, any query key selects the filtered count.
                return InSessionContext(unitOfWork => Ok(new {Count = query.Keys.Count == 0 ? Service.GetCountAll(unitOfWork) : Service.GetCountByQuery(unitOfWork, query)}));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return InternalServerError(e);
            }
        }

        /// <summary>
        /// Runs before each session; anonymous requests are not authorized.
        /// </summary>
        protected override void BeforeCreateSession()
        {
            if (Context.CurrentUser == null)
            {
                // The context keeps the user per thread and a thread serves many requests: left
                // set, an anonymous request ran as the user of the thread's earlier request (its
                // records carried that user's name and mandator), so it is cleared.
                _context.Authorize(null);
                return;
            }

            // Claims are read by position: index 0 is the id, 1 the mandator id and 2 the content
            // level as an integer. Fewer than three claims or a non-numeric level throws here,
            // inside InSessionContext, so the handler's catch answers 500.
            var currentUser = Context.CurrentUser;
            var username = currentUser.UserName;
            var claims = currentUser.Claims.ToList();
            var id = claims[0];
            var mandatorId = claims[1];
            var contentLevel = int.Parse(claims[2]);

            _context.Authorize(new MCUser {Id = id, MandatorId = mandatorId, Username = username, ContentLevel = contentLevel});
        }

        protected override void AfterSessionCreated(IUnitOfWork unitOfWork)
        {
            // Applies the context, already authorized by BeforeCreateSession, to the new unit of
            // work before the handler runs.
            unitOfWork.ConfigureBusinessdata(_context);
            base.AfterSessionCreated(unitOfWork);
        }
    }
}
