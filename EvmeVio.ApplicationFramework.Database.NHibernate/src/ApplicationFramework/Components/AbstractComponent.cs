using EvmeVio.ApplicationFramework.Ioc;
using log4net;

namespace EvmeVio.ApplicationFramework.Components
{
    /// <summary>
    /// Base of the components: one shared instance each, which keeps the context it is started
    /// with, initialises itself and hands what must be disposed to the application.
    /// </summary>
    [Injectable(IsSingleton = true)]
    public abstract class AbstractComponent : IComponent
    {
        protected AbstractComponent()
        {
            Logger = LogManager.GetLogger(GetType());
        }

        protected ILog Logger { get; }

        protected IApplicationContext Context { get; private set; }

        public string DisplayName => GetDisplayName();

        public void Start(IApplicationContext context)
        {
            Context = context;
            InitializeComponent();
            RegisterDisposables(context as IApplicationDisposer);
            Logger.Info($"Component {DisplayName} started");
        }

        protected abstract string GetDisplayName();

        protected abstract void InitializeComponent();

        protected abstract void RegisterDisposables(IApplicationDisposer disposer);
    }
}
