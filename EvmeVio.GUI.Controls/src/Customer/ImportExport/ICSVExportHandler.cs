/*
 * Generic export of entities to a target named by a descriptor, and import from one.
 */
namespace EvmeVio.GUI.Controls.Customer.ImportExport
{
    internal interface IExportHandler<TEntity>
    {
        void Export(string descriptor, System.Collections.Generic.IEnumerable<TEntity> entities);
    }

    public interface IImportHandler<TEntity>
    {
        void Import(string descriptor);
    }
}
