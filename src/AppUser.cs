/*
 * Plain holder for a user's display name, username and an admin flag, with no behaviour.
 */
using System.Security.Principal;
using Newtonsoft.Json;

namespace LORMEREL
{
    public class AppUser
    {
        public string DisplayName { get; set; }
        public string Username { get; set; }
        public bool IsAdmin { get; set; }
    }
}
