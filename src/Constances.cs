/*
 * Relative API endpoint paths, each ending in a slash. They are static fields rather than const,
 * so they can be reassigned at run time.
 */
using System.Windows.Forms;

namespace LORMEREL
{
    public class Constances
    {
        #region Configuration API

        public static string apiParametreGenerauxEndPoint = "parametrage/api/ParametresGeneraux/";
        public static string apiMigrationContactEndPoint = "lormerel/api/MigrationContact/";
        public static string apiRefPrefixeTelecomEndPoint = "lormerel/api/RefPrefixeTelecom/";
        public static string apiAuthenticateEndPoint = "administration/api/Utilisateur/";

        #endregion  
    }
}
