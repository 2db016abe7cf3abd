/*
 * Defines a storage backend: it loads, saves, deletes and finds entities, loads lists filtered by
 * a where clause, runs scalar SQL, and checks and updates the database by version.
 */
namespace FitCentrum.Store
{
    public interface IDataProvider
    {
        void loadEntity(Core.StoreableEntity entity);
        void saveEntity(Core.StoreableEntity entity);
        void deleteEntity(Core.StoreableEntity entity);
        int findEntity(Core.StoreableEntity entity, string where);
        void loadList(Core.StoreableEntityList list, string where);
        object executeScalar(string sql);
        bool checkDatabase();
        int updateDatabase(int version);
        void deleteForein(Core.StoreableEntity entity);
    }
}
