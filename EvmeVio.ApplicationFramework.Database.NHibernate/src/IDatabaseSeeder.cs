/*
 * Contract for filling the database with initial data; JsonFileDatabaseSeeder implements it.
 */
namespace EvmeVio.ApplicationFramework.Database.NHibernate
{
    public interface IDatabaseSeeder
    {
        void Seed();
    }
}
