using System.Configuration;

namespace CRM
{
    /// <summary>The lead module's settings from app.config: its database and the user id that sees every lead.</summary>
    public class common
    {
        public string admin_id = ConfigurationManager.AppSettings["admin_id"] ?? string.Empty;

        public string cs => getDatabase("cs");

        public string getDatabase(string key) => ConfigurationManager.ConnectionStrings[key].ConnectionString;
    }
}
