/*
 * Mutable record for one contact as it goes through conversion. It holds the contact's origin, its
 * display labels, one raw number or a list of numbers, the local real number taken from it, the
 * converted result and a status string. It also carries an international flag and a list of text
 * lines. Each snake_case property simply wraps a private field with no checks.
 */
using System.Collections.Generic;

namespace LORMEREL
{
    public class Contacts
    {
        private string codeTypeStockage; // PP : Poste Principal OU GD : GestionDistante
        private string typeContact; // VC : ViewContact OU id_user
        private string codeTelecom; // CELCM OU OMNY OU MOOV OU HAYO OU FIXE
        private string libelleContact;
        private string indexContact; // Index car si idem, on doit avoir les 2 infos
        private string libelleContactDisplay;
        private string numeroTelephone;
        /// <summary>
        /// Holds several numbers for one contact alongside the single numero_telephone; neither is
        /// derived from the other here.
        /// </summary>
        private List<string> numeroTelephones;
        private string realNumber;
        /// <summary>
        /// Result of conversion. It stays null until assigned, because the class computes nothing
        /// itself.
        /// </summary>
        private string convertNumber;
        private string statutConversion;
        private bool isNumeroInternational;
        /// <summary>
        /// Like every list here, this starts null, so a caller must create it before adding lines.
        /// </summary>
        private List<string> linesVcf;

        public string code_type_stockage { get => codeTypeStockage; set => codeTypeStockage = value; }
        public string type_contact { get => typeContact; set => typeContact = value; }
        public string code_telecom { get => codeTelecom; set => codeTelecom = value; }
        public string libelle_contact { get => libelleContact; set => libelleContact = value; }
        public string index_contact { get => indexContact; set => indexContact = value; }
        public string libelle_contact_display { get => libelleContactDisplay; set => libelleContactDisplay = value; }
        public string numero_telephone { get => numeroTelephone; set => numeroTelephone = value; }
        public List<string> numero_telephones { get => numeroTelephones; set => numeroTelephones = value; }
        public string real_number { get => realNumber; set => realNumber = value; } // numéro local sans indicatif , réel qui sera migré ou rollbacké
        public string convert_number { get => convertNumber; set => convertNumber = value; }
        public string statut_conversion { get => statutConversion; set => statutConversion = value; }
        /// <summary>
        /// This is a plain bool, so it defaults to false until set, whereas the string fields
        /// default to null.
        /// </summary>
        public bool is_numero_international { get => isNumeroInternational; set => isNumeroInternational = value; }
        public List<string> linesVCF { get => linesVcf; set => linesVcf = value; }
    }
}
