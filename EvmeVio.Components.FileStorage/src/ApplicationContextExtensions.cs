/*
 * Lets callers get file storage from the application context by fetching the registered
 * FileStorageComponent.
 */
namespace EvmeVio.Components.FileStorage
{
    public static class ApplicationContextExtensions
    {
        public static IFileStorage GetFileStorage(
            this EvmeVio.ApplicationFramework.IApplicationContext context)
        {
            return context.GetComponent<FileStorageComponent>();
        }
    }
}
