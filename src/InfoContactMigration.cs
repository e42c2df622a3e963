/*
 * Holds one migrated contact record as plain get/set properties over private fields, with no
 * validation or behaviour: the target contact, the telecom and subscription-type codes, the
 * migration it belongs to, a storage type and status data.
 */
using System;

namespace LORMEREL
{
    public class InfoContactMigration
    {
        int _id;
        string _code;
        string _code_migration_contact;
        string _code_telecom;
        string _code_type_forfait;
        string _contact_cible;
        string _type_stockage;
        /// <summary>
        /// Nullable, so a record can leave its status and creation date unset instead of defaulting
        /// to false or DateTime.MinValue.
        /// </summary>
        bool? _statut;
        DateTime? _date_creation;
        string _info_supplementaire;

        public int Id { get => _id; set => _id = value; }
        public string code { get => _code; set => _code = value; }
        public bool? statut { get => _statut; set => _statut = value; }
        public DateTime? date_creation { get => _date_creation; set => _date_creation = value; }
        public string info_supplementaire { get => _info_supplementaire; set => _info_supplementaire = value; }

        public string code_migration_contact { get => _code_migration_contact; set => _code_migration_contact = value; }

        public string code_telecom { get => _code_telecom; set => _code_telecom = value; }

        public string code_type_forfait { get => _code_type_forfait; set => _code_type_forfait = value; }

        public string contact_cible { get => _contact_cible; set => _contact_cible = value; }

        public string type_stockage { get => _type_stockage; set => _type_stockage = value; }
    }
}
