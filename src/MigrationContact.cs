/*
 * One contact migration record. It names the client by number, last and first name, and the agent
 * by login, names and profile, with the kind of migration in nature_migration. The contact details
 * involved are held in the InfoContactMigrations list.
 */
using System;
using System.Collections.Generic;

namespace LORMEREL
{
    public class MigrationContact 
    {
        public int Id { get; set; }
        public string code { get; set; }
        public Nullable<bool> statut { get; set; }
        public Nullable<System.DateTime> date_creation { get; set; }
        public string info_supplementaire { get; set; }
        public string numero_client { get; set; }
        public string nom_client { get; set; }
        public string prenom_client { get; set; }
        public string login_agent { get; set; }
        public string nom_agent { get; set; }
        public string prenom_agent { get; set; }
        public string profil_agent { get; set; }
        public string nature_migration { get; set; }
        /// <summary>
        /// This may be null when no detail entries were loaded.
        /// </summary>
        public List<InfoContactMigration> InfoContactMigrations { get; set; }
    }
}
