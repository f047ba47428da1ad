using com.evmevio.applicationframework;

// The service loads this assembly only through the assembly preloading, which looks for this
// attribute; the auto registration then finds its injectable services.
[assembly: Scanable]
