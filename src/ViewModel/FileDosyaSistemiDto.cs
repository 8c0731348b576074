/*
 * Carries an entry's fields as plain values. Tip is a string, not FileType, and UstDosyaId is a
 * non-nullable long that defaults to 0, not null.
 */
namespace GalbeLor.File.Model.ViewModel
{
    public class FileDosyaSistemiDto
    {
        public long Id { get; set; }
        public string Ad { get; set; }
        public string Tip { get; set; }
        public long UstDosyaId { get; set; }
        public DateTime OlusturmaTarih { get; set; }
        public long OlusturanId { get; set; }
        public bool FavoriMi { get; set; }
        public string? Paylasim { get; set; }
        public string? PaylasimTipi { get; set; }
    }
}
