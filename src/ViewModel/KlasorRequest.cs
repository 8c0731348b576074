/*
 * Input that supplies Modul, UstDosyaId and Name for a new entry.
 */
namespace GalbeLor.File.Model.ViewModel
{
    public class KlasorRequest
    {
        public string Modul { get; set; }
        public long UstDosyaId { get; set; }
        public string Name { get; set; }
    }
}
