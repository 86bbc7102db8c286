namespace RENBEDOR.Configuration.Database
{
    /// <summary>
    /// The settings of one kind of database.
    /// </summary>
    public abstract class BaseConfiguration
    {
    }
}
