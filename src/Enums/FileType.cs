/*
 * Gives the two kinds stored in FileDosyaSistemi.Tip the explicit values 0 and 1.
 */
namespace GalbeLor.File.Model.Enums
{
    public enum FileType
    {
        Klasor = 0,
        Dosya = 1,
    }
}
