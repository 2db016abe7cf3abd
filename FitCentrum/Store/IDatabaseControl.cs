namespace FitCentrum.Store
{
    /// <summary>
    /// Rozhraneti pro praci s databazi
    /// </summary>
    public interface IDatabaseControl
    {
        /// <summary>
        /// Creates the database table for the given storeable type.
        /// </summary>
        void createTable(Core.Storeable storeableEntity);
    }
}
