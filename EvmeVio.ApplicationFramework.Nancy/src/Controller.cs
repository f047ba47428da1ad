/*
 * Base Nancy module holding the response helpers and the unit-of-work handling shared by the API
 * controllers. Errors are sent as JSON {status: "error", error: message} with 404, 400 or 500, and
 * results as JSON 200. InSessionContext drives each request's data access: it calls the
 * BeforeCreateSession hook, creates a unit of work from the factory and calls AfterSessionCreated.
 * It then runs the handler, optionally inside a transaction, and disposes the unit of work on
 * every path.
 */
using System;
using System.IO;
using EvmeVio.ApplicationFramework.Database;
using Nancy;
using Nancy.ModelBinding;
using Nancy.Responses;
using log4net;

namespace EvmeVio.ApplicationFramework.Nancy
{
    public abstract class Controller : NancyModule
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        /// <summary>
        /// Per-module lock used only by TryBind, so binds on one module instance run one at a time.
        /// </summary>
        private readonly object _lock = new object();

        protected Controller(IUnitOfWorkFactory unitOfWorkFactory, string uri) : base(uri)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            Logger = LogManager.GetLogger(GetType());
        }

        protected ILog Logger { get;  }

        protected virtual Response NotFound(string message)
        {
            Logger.Debug($"Calling NotFound {message}");
            return Response.AsJson(new
            {
                status = "error",
                error = message
            }, HttpStatusCode.NotFound);
        }

        protected virtual Response Binary(Stream stream, string mimeType, string filename)
        {
            Logger.Debug($"Calling Binary {mimeType} {filename}");
            var response = Response.FromStream(stream, mimeType);
            // An inline Content-Disposition lets the client display the stream in place while
            // suggesting the given file name.
            response.Headers.Add("Content-Disposition", $"inline; filename=\"{filename}\"");
            return response;
        } 

        protected virtual Response Binary(Stream stream, string mimeType)
        {
            Logger.Debug($"Calling Binary {mimeType}");
            return Response.FromStream(stream, mimeType);
        }

        protected virtual Response Ok(dynamic result)
        {
            Logger.Debug($"Calling Ok {result}");
            return Response.AsJson<dynamic>(result, HttpStatusCode.OK);
        }

        protected virtual Response Ok()
        {
            Logger.Debug("Calling Ok");
            // The parameterless Ok sends an empty 200 without a JSON body.
            return new HtmlResponse(HttpStatusCode.OK);
        }

        protected virtual Response BadRequest(string message)
        {
            Logger.Debug($"Calling Bad Request {message}");
            return Response.AsJson(new
            {
                status = "error",
                error = message
            }, HttpStatusCode.BadRequest);
        }

        protected virtual Response InternalServerError(Exception error)
        {
            Logger.Debug($"Calling Internal Server Error {error.Message}");
            return Response.AsJson(new
            {
                status = "error",
                error = error.Message
            }, HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Any binding failure is logged and turned into default(TModel), which is null for
        /// reference types. The API handlers treat that as a missing id and answer 400.
        /// </summary>
        protected virtual TModel TryBind<TModel>()
        {
            lock (_lock)
            {
                Logger.Debug("Calling TryBind");
                try
                {
                    return this.Bind<TModel>();
                }
                catch (Exception e)
                {
                    Logger?.Error(e);
                    return default(TModel);
                }
            }
        }

        protected virtual dynamic TryInvoke(Func<Response> invocation)
        {
            Logger.Debug("Calling TryInvoke");
            try
            {
                // Wraps a handler so that an exception becomes a logged 500 instead of escaping to
                // Nancy.
                return invocation.Invoke();
            }
            catch (Exception e)
            {
                Logger?.Error(e);
                return InternalServerError(e);
            }
        }

        protected dynamic InSessionContext(Func<IUnitOfWork, Response> invocation)
        {
            // Plain session without a transaction, used by the read handlers.
            return InSessionContext(false, invocation);
        }

        protected Response InTransactionContext(Func<IUnitOfWork, Response> invocation)
        {
            return InSessionContext(true, invocation);
        }

        private Response InSessionContext(bool withTransaction, Func<IUnitOfWork, Response> invocation)
        {
            BeforeCreateSession();
            Logger.Debug($"Creating SessionContext (Transaction: {withTransaction})");

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                AfterSessionCreated(unitOfWork);
                if (!withTransaction)
                    return invocation.Invoke(unitOfWork);

                // Commit is inside the try, so a failing commit also rolls back. The rethrown
                // exception reaches the handler's catch and becomes a 500, and the response
                // already built is discarded.
                var transaction = unitOfWork.WithTransaction();
                try
                {
                    var response = invocation.Invoke(unitOfWork);
                    transaction.Commit();
                    return response;
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Hook called after the unit of work is created and before the handler runs; it is empty
        /// here.
        /// </summary>
        protected virtual void AfterSessionCreated(IUnitOfWork unitOfWork)
        {
        }

        /// <summary>
        /// Hook called before the unit of work is created, for every session or transaction; it is
        /// empty here.
        /// </summary>
        protected virtual void BeforeCreateSession()
        {
        }
    }
}
