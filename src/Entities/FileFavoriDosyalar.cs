/*
 * Maps rows of table TblFileFavoriDosyalar, each pairing a required DosyaId with a required
 * UserId.
 */
using Telvenor.Model.General;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.File.Model.Entities
{
    [Table("TblFileFavoriDosyalar")]
    public class FileFavoriDosyalar : ModelBase
    {
        [Required]
        public long DosyaId { get; set; }

        [Required]
        public long UserId { get; set; }
    }
}
