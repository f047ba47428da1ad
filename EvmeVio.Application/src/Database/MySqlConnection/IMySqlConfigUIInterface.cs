/*
 * Output sink with separate output and error text and an explicit refresh.
 */
namespace EvmeVio.Application.Database.MySqlConnection
{
    public interface IMySqlConfigUIInterface
    {
        void AppendOutput(string data);
        void AppendError(string data);
        void RefreshText();
    }
}
