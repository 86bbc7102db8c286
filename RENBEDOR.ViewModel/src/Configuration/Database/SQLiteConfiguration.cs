/*
 * SQLite settings: the data source and whether the database is encrypted.
 */
namespace RENBEDOR.Configuration.Database
{
    public class SQLiteConfiguration : BaseConfiguration
    {
        public string DataSource { get; set; }

        public bool Encrypted { get; set; }
    }
}
