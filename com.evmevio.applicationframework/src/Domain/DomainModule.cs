using log4net;

namespace com.evmevio.applicationframework.Domain
{
    /// <summary>
    /// Abstract implementation of a domain module.
    /// </summary>
    [Injectable(IsSingleton = true)]
    public abstract class DomainModule : IDomainModule
    {
        /// <summary>
        /// Gets the logger for the module.
        /// </summary>
        protected ILog Logger { get; private set; }

        /// <summary>
        /// Gets the application context.
        /// </summary>
        protected IApplicationContext Context { get; private set; }

        /// <summary>
        /// Gets the display name of the module.
        /// </summary>
        public string DisplayName
        {
            // Evaluated on every read; the subclass decides whether the name is fixed or computed.
            get { return GetDisplayName(); }
        }

        /// <summary>
        /// Initializes a new instance of the DomainModule class.
        /// </summary>
        protected DomainModule()
        {
            // GetType() gives the runtime subclass, so each concrete module logs under its own
            // type name rather than DomainModule.
            Logger = LogManager.GetLogger(GetType());
        }

        /// <summary>
        /// Starts the module.
        /// </summary>
        /// <param name="context">The application context.</param>
        public void Start(IApplicationContext context)
        {
            // Context must be set before InitializeModule runs, because the subclass reads it
            // there; until Start is called it stays null. Calling Start again replaces the context
            // and initializes the module again.
            Context = context;
            InitializeModule();
        }

        /// <summary>
        /// Abstract method to get the display name of the module.
        /// </summary>
        /// <returns>The display name of the module.</returns>
        protected abstract string GetDisplayName();

        /// <summary>
        /// Abstract method to initialize the module.
        /// </summary>
        protected abstract void InitializeModule();
    }
}
