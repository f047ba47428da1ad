using com.evmevio.applicationframework;

// Lets the auto registration find the injectable types of this assembly.
[assembly: Scanable]
