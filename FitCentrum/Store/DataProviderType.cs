/*
 * Selects which of three storage backend kinds the data provider uses.
 */
namespace FitCentrum.Store
{
    public enum DataProviderType
    {
        MySql,
        ScimoreEmbeded,
        ScimoreServer
    }
}
