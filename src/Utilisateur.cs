/*
 * Holds one user account's data as plain auto-properties with no logic. It covers identity and
 * login fields, connection tracking, access-rights text, and personal, contact, birth and
 * residence details. UserAuthorization pairs an instance with typed menu and profile lists.
 * Nullable flags and dates can stay unset, which is distinct from false or any date, while the int
 * properties default to 0.
 */
using System;

namespace LORMEREL
{
    public class Utilisateur
    {

        /// <summary>
        /// On a new instance this is 0, so an unset Id cannot be told apart from an Id of 0.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        public string code
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so it has three states: true, false, or null when never supplied.
        /// </summary>
        public System.Nullable<bool> statut
        {
            get;
            set;
        }

        public System.Nullable<System.DateTime> date_creation
        {
            get;
            set;
        }

        public string info_supplementaire
        {
            get;
            set;
        }

        public string code_otp
        {
            get;
            set;
        }

        public string password
        {
            get;
            set;
        }

        public System.Nullable<bool> is_admin_special
        {
            get;
            set;
        }

        public System.Nullable<System.DateTime> date_derniere_connexion
        {
            get;
            set;
        }

        /// <summary>
        /// A non-nullable counter that starts at 0 on a new instance. This class never changes it.
        /// </summary>
        public int nombre_echec_connexion
        {
            get;
            set;
        }

        public string login
        {
            get;
            set;
        }

        public System.Nullable<System.DateTime> date_derniere_modification_mot_password
        {
            get;
            set;
        }

        public string identifiant_derniere_terminal_connecte
        {
            get;
            set;
        }

        public string session
        {
            get;
            set;
        }

        public System.Nullable<bool> is_mot_passe_reinit
        {
            get;
            set;
        }

        /// <summary>
        /// Held as one string, unlike the typed menu list in UserAuthorization.menus_acl. This
        /// class does not parse it.
        /// </summary>
        public string infos_menus_acl
        {
            get;
            set;
        }

        /// <summary>
        /// Also a single string, separate from the typed UserAuthorization.profils_acl list.
        /// </summary>
        public string infos_profil_acl
        {
            get;
            set;
        }

        public string nom
        {
            get;
            set;
        }

        public string prenoms
        {
            get;
            set;
        }

        public System.Nullable<System.DateTime> date_naissance
        {
            get;
            set;
        }

        public string code_civilite
        {
            get;
            set;
        }

        public string email_principal
        {
            get;
            set;
        }

        public string email_secours
        {
            get;
            set;
        }

        public string numero_cellulaire_principal
        {
            get;
            set;
        }

        public string numero_cellulaire_secours
        {
            get;
            set;
        }

        /// <summary>
        /// Birth and residence places are each split into separate country, city and commune codes.
        /// This class enforces no link between them.
        /// </summary>
        public string code_pays_naissance
        {
            get;
            set;
        }

        public string code_ville_naissance
        {
            get;
            set;
        }

        public string code_commune_naissance
        {
            get;
            set;
        }

        public string code_pays_habitation
        {
            get;
            set;
        }

        public string code_ville_habitation
        {
            get;
            set;
        }

        public string code_commune_habitation
        {
            get;
            set;
        }

    }
}
