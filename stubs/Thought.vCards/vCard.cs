/*
 * Stand-in for the Thought.vCards library, which no package registry serves here. It holds only
 * what LORMEREL calls: a vCard read from a text reader, one card (BEGIN:VCARD to END:VCARD) per
 * instance, so that a loop of constructions walks through a whole .vcf file.
 */
using System.Collections.Generic;
using System.IO;

namespace Thought.vCards
{
    public class vCard
    {
        /// <summary>
        /// Lines of the card, from BEGIN:VCARD to END:VCARD.
        /// </summary>
        readonly List<string> lines = new List<string>();

        public vCard(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (lines.Count == 0 && line.Trim().Length == 0)
                    continue;
                lines.Add(line);
                if (line.Trim().ToUpperInvariant() == "END:VCARD")
                    break;
            }
        }
    }
}
