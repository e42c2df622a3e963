/*
 * A tree of navigation nodes. Each TreeNodes holds its label, form titles, breadcrumb text, URL,
 * icon and child nodes, and TreeViews wraps the list of root nodes. Several field names match
 * those of Menu, but nothing here converts between the two types.
 */
using System.Collections.Generic;

namespace LORMEREL
{
    public class TreeNodes
    {
        public string Label { get; set; }
        public string TitleForm { get; set; }
        public string TitleDetailForm { get; set; }
        public string BreadCrumbForm { get; set; }
        /// <summary>
        /// Recursion ends where this is null or empty.
        /// </summary>
        public List<TreeNodes> ChildNodes { get; set; }
        public string NavigateUrl { get; set; }
        public string icone { get; set; }
        public string name_space { get; set; }
        public string code_classe { get; set; }
        public string entete_detail { get; set; }
        public string entete { get; set; }

    }

    public class TreeViews
    {
        public List<TreeNodes> Nodes { get; set; }
    }
}
