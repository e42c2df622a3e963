/*
 * A user profile made of a code, a label and an optional display order. It also has a status and a
 * creation date.
 */
using System;

namespace LORMEREL
{
    public class Profil 
    {
        public int Id { get; set; }
        public string code { get; set; }
        public Nullable<bool> statut { get; set; }
        public Nullable<System.DateTime> date_creation { get; set; }
        public Nullable<int> ordre { get; set; }
        public string info_supplementaire { get; set; }
        public string libelle { get; set; }
    }
}
