/*
 * A navigation menu entry that can nest other entries through sub, which forms a tree of any
 * depth. Icon, badge and breadcrumbs each come in two forms: a string field (icone_info,
 * badge_info, breadcrumbs_info) and a typed member (icon, badge, breadcrumbs). Nothing here keeps
 * the two forms in step. is_disabled and is_groupe_title are strings rather than bools, and
 * is_loaded is a nullable bool.
 */
using System;
using System.Collections.Generic;

namespace LORMEREL
{
    public class Menu
    {
        public int Id { get; set; }
        public string code { get; set; }
        public string root_code { get; set; }
        public Nullable<bool> statut { get; set; }
        public Nullable<System.DateTime> date_creation { get; set; }
        public Nullable<int> ordre { get; set; }
        public string info_supplementaire { get; set; }
        public string icone_info { get; set; }
        public string page { get; set; }
        public string entete { get; set; }
        public string entete_detail { get; set; }
        public string name_space { get; set; }
        public string libelle { get; set; }
        public string code_classe { get; set; }
        public string color { get; set; }
        public string is_disabled { get; set; }
        public string is_groupe_title { get; set; }
        public string external_page { get; set; }
        public Nullable<bool> is_loaded { get; set; }
        public string description { get; set; }
        public string api_endpoint { get; set; }
        public string breadcrumbs_info { get; set; }
        public string badge_info { get; set; }
        public IconeInfo icon { get; set; }
        public BadgeInfo badge { get; set; }
        public List<BreadcrumbsInfo> breadcrumbs { get; set; }
        /// <summary>
        /// Child entries have the same Menu type. A null list and an empty list both mean a leaf.
        /// </summary>
        public List<Menu> sub { get; set; }
        public string routing { get; set; }


    }
}
