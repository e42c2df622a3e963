/*
 * One general setting stored as a key/value pair of strings. cle_parent can point at another
 * setting's key, and there is no numeric Id.
 */
using System;

namespace LORMEREL
{
    public class ParametreGeneraux
    {
        public string cle { get; set; }
        public string valeur { get; set; }
        public string cle_parent { get; set; }
        public string categorie { get; set; }
        public string description { get; set; }
        public string famille { get; set; }
        public Nullable<bool> statut { get; set; }
        public Nullable<bool> is_load_onstart { get; set; }
        public Nullable<System.DateTime> date_creation { get; set; }
    }
}
