/*
 * Callback that edits loaded startup options before the server is built.
 */
namespace com.evmevio.application.server
{
    public delegate void ConfigureServer(StartUpOptions options);
}
