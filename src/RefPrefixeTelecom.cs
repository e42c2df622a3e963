/*
 * Maps an existing phone number prefix to its migration prefix. Each mapping is tied to a telecom
 * code and a code_type_forfait, so one prefix can map differently for each pair.
 */
using System;

namespace LORMEREL
{
    public class RefPrefixeTelecom
    {
        public int Id { get; set; }
        public string code { get; set; }
        public Nullable<bool> statut { get; set; }
        public Nullable<System.DateTime> date_creation { get; set; }
        public string info_supplementaire { get; set; }
        public string prefix_migration { get; set; }
        public string prefix_existant { get; set; }
        public string code_telecom { get; set; }
        public string code_type_forfait { get; set; }
    }
}
