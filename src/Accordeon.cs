/*
 * A menu holds a list of panes, each holding string settings and a list of content items, with no
 * logic.
 */
using System.Collections.Generic;

namespace LORMEREL
{
    public class AccordionMenu {
        /// <summary>
        /// Starts null until assigned, so callers must set it before adding panes.
        /// </summary>
        public List<AccordionPane> Panes { get; set; }
    }

    public class AccordionPane {
        public string ID { get; set; }
        public string HeaderID { get; set; }
        public string HeaderLabel { get; set; }
        public string icone { get; set; }
        public string name_space { get; set; }
        public string code_classe { get; set; }
        public string entete_detail { get; set; }
        public string entete { get; set; }
        public List<TreeViews> ContentContainer { get; set; }
    }
}
