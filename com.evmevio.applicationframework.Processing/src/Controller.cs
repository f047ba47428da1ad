/*
 * Serves as the base for Nancy route modules: it builds JSON or stream responses with debug
 * logging and runs handler delegates inside a unit of work from the injected factory.
 * InSessionContext, InSessionContextAsync and InTransactionContext all lead into one private
 * method. That method calls BeforeCreateSession, creates and disposes the unit of work, calls
 * AfterSessionCreated, then invokes the delegate. When a transaction is requested, it wraps the
 * call in commit or rollback. TryBind turns binding failures into a default value instead of an
 * exception.
 */
using System;
using System.Threading.Tasks;
using com.evmevio.applicationframework.Processing.Authentication;
using log4net;
using Nancy;
using Nancy.ModelBinding;
using Nancy.Responses;

namespace com.evmevio.applicationframework.Processing
{
    public abstract class Controller : NancyModule
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        /// <summary>
        /// Serializes TryBind calls made on the same module instance.
        /// </summary>
        private readonly object _lock = new object();

        protected ILog Logger { get; }

        protected Controller(IUnitOfWorkFactory unitOfWorkFactory, string uri) : base(uri)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            Logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// A null current user stays null, but a user of any other type makes this cast throw
        /// InvalidCastException.
        /// </summary>
        protected UserIdentity User => (UserIdentity) Context.CurrentUser;

        protected virtual Response NotFound(string message)
        {
            Logger.Debug($"Calling NotFound {message}");
            return Response.AsJson(new {error = message}, HttpStatusCode.NotFound);
        }

        protected virtual Response Binary(System.IO.Stream stream, string mimeType)
        {
            Logger.Debug($"Calling Binary {mimeType}");
            return Response.FromStream(stream, mimeType);
        }

        protected virtual Response Ok(object result)
        {
            Logger.Debug($"Calling Ok {result}");
            return Response.AsJson(result, HttpStatusCode.OK);
        }

        protected virtual Response Ok()
        {
            Logger.Debug($"Calling Ok");
            // Sends an empty HTML response, which Nancy gives status 200 by default, instead of a
            // JSON body.
            return new HtmlResponse();
        }

        protected virtual Response BadRequest(string message)
        {
            Logger.Debug($"Calling Bad Request {message}");
            return Response.AsJson(new { error = message }, HttpStatusCode.BadRequest);
        }

        protected virtual Response InternalServerError(Exception error)
        {
            Logger.Debug($"Calling Internal Server Error {error.Message}");
            Logger.Debug("Internal Server Error details", error);
            // Only the exception message reaches the client body, while the full exception goes to
            // the debug log.
            return Response.AsJson(new {error = error.Message}, HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Any binding exception is logged and turned into default(TModel), which is null for
        /// reference types, so callers test for null instead of catching.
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

        protected Response InSessionContext(Func<IUnitOfWork, Response> invocation)
        {
            return InSessionContext(false, invocation);
        }

        protected async Task<Response> InSessionContextAsync(Func<IUnitOfWork, Response> invocation)
        {
            // Runs the whole synchronous path on a thread-pool thread, including both session
            // hooks and the delegate.
            return await Task.Run(() => InSessionContext(false, invocation));
        }

        protected Response InTransactionContext(Func<IUnitOfWork, Response> invocation)
        {
            return InSessionContext(true, invocation);
        }

        private Response InSessionContext(bool withTransaction, Func<IUnitOfWork, Response> invocation)
        {
            BeforeCreateSession();
            Logger.Debug($"Creating SessionContext (Transaction: {withTransaction})");
            // The using block disposes the unit of work on every exit: the early non-transactional
            // return, a commit, or a rethrow after rollback.
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                AfterSessionCreated(unitOfWork);
                // In this branch no transaction is opened and exceptions from the delegate
                // propagate unchanged.
                if (!withTransaction) return invocation.Invoke(unitOfWork);
                var transaction = unitOfWork.WithTransaction();
                try
                {
                    var result = invocation.Invoke(unitOfWork);
                    // Commit sits inside the try, so a failing commit is also rolled back and
                    // rethrown, and the response built by the delegate is discarded.
                    transaction.Commit();
                    return result;
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    // Rethrowing with a bare throw keeps the original stack trace for the caller's
                    // catch.
                    throw;
                }
            }
        }

        /// <summary>
        /// Hook called right after the unit of work is created and before any transaction is
        /// started on it.
        /// </summary>
        protected virtual void AfterSessionCreated(IUnitOfWork unitOfWork)
        {

        }

        /// <summary>
        /// Hook called before the factory creates the unit of work.
        /// </summary>
        protected virtual void  BeforeCreateSession()
        {

        }
    }
}
