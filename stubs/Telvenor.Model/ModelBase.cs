// Stand-in for the maker's model package, which can't be had here: only the members callers use.
using System;

namespace Telvenor.Model.General
{
    public abstract class ModelBase
    {
        public long Id { get; set; }
        public DateTime OlusturmaTarih { get; set; }
        public long OlusturanId { get; set; }
    }
}
