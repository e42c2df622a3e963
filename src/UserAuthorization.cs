/*
 * Groups a user record with the menu and profile lists that make up its access rights, as plain
 * settable properties with no logic.
 */
namespace LORMEREL
{
    public class UserAuthorization
    {

        public System.Collections.Generic.List<Menu> menus_acl
        {
            get;
            set;
        }

        public Utilisateur user_info
        {
            get;
            set;
        }

        public System.Collections.Generic.List<Profil> profils_acl
        {
            get;
            set;
        }

    }
}
