/*
 * Plain data holder for a login, its password, a profile and the user's names, with no behaviour.
 */
using System.Security.Principal;
using Newtonsoft.Json;

namespace LORMEREL
{
    public class ConnectUser
    {
        public string login { get; set; }
        public string mot_password { get; set; }
        public string profil { get; set; }
        public string nom { get; set; }
        public string prenoms { get; set; }
    }
    
}
