/*
 * Wraps a list of EvtaBexDto items under Entities, which stays null until set.
 */
using System.Collections.Generic;

namespace ObroZa.Shared.Dtos
{
    public class EvtaBexList
    {
        public List<EvtaBexDto> Entities { get; set; }
    }
}
