/*
 * Maps one row of table TblFileDosyaSistemi, whose Tip marks it as Klasor or Dosya. UstDosyaId is
 * nullable and starts as null.
 */
using Telvenor.Model.General;
using GalbeLor.File.Model.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.File.Model.Entities
{
    [Table("TblFileDosyaSistemi")]
    public class FileDosyaSistemi : ModelBase
    {
        public long? UstDosyaId { get; set; } = null;

        [Required]
        public string Ad { get; set; }

        public string? Aciklama { get; set; }

        [Required]
        public FileType Tip { get; set; }

        public string Yol { get; set; }

        [Required]
        public long Boyut { get; set; }

        public string? Modul { get; set; }

        public string? EkAlan1 { get; set; }
        public string? EkAlan2 { get; set; }
        public string? EkAlan3 { get; set; }

        /// <summary>
        /// NotMapped keeps IsDownloaded out of the table, so its value exists only on the in-memory
        /// object.
        /// </summary>
        [NotMapped]
        public string? IsDownloaded { get; set; }
    }
}
