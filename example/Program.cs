/*
 * Builds an in-memory SQLite database through an EF Core context, stores a small folder tree with
 * one favourite, then lists the root's children with a per-user favourite flag and prints a BSON
 * token as JSON. Main creates each record through Ekle. Ekle stamps and saves each record at once,
 * so its Id is ready for the next record's UstDosyaId.
 */
using GalbeLor.File.Model.Entities;
using GalbeLor.File.Model.Enums;
using GalbeLor.File.Model.NoSqlModels;
using GalbeLor.File.Model.ViewModel;
using Microsoft.EntityFrameworkCore;
using MongoDB.Bson;
using Telvenor.Model.General;

namespace GalbeLor.File.Model.Example
{
    public class Db(DbContextOptions<Db> options) : DbContext(options)
    {
        public DbSet<FileDosyaSistemi> Dosyalar => Set<FileDosyaSistemi>();
        public DbSet<FileFavoriDosyalar> Favoriler => Set<FileFavoriDosyalar>();
    }

    public static class Program
    {
        private const long UserId = 7;

        public static void Main()
        {
            using var db = new Db(new DbContextOptionsBuilder<Db>().UseSqlite("Data Source=:memory:").Options);
            // The in-memory database lives only while its connection stays open, so the connection
            // is opened before EnsureCreated and stays open for the whole run.
            db.Database.OpenConnection();
            db.Database.EnsureCreated();

            var kok = Ekle(db, new FileDosyaSistemi { Ad = "Belgeler", Tip = FileType.Klasor, Yol = "/Belgeler" });
            var istek = new KlasorRequest { Modul = "Evrak", UstDosyaId = kok.Id, Name = "Faturalar" };
            // The subfolder takes its name, parent and module from the request object.
            Ekle(db, new FileDosyaSistemi { Ad = istek.Name, UstDosyaId = istek.UstDosyaId, Modul = istek.Modul, Tip = FileType.Klasor, Yol = "/Belgeler/Faturalar" });
            var dosya = Ekle(db, new FileDosyaSistemi { Ad = "rapor.pdf", UstDosyaId = kok.Id, Tip = FileType.Dosya, Boyut = 2048, Yol = "/Belgeler/rapor.pdf" });
            Ekle(db, new FileFavoriDosyalar { DosyaId = dosya.Id, UserId = UserId });

            // Yields Faturalar and rapor.pdf. The filter keeps UstDosyaId non-null here, and the
            // Any subquery sets FavoriMi true only for rapor.pdf, the one item user 7 marked.
            foreach (var x in db.Dosyalar.Where(d => d.UstDosyaId == kok.Id).Select(d => new FileDosyaSistemiDto
            {
                Id = d.Id,
                Ad = d.Ad,
                Tip = d.Tip.ToString(),
                UstDosyaId = d.UstDosyaId!.Value,
                OlusturmaTarih = d.OlusturmaTarih,
                OlusturanId = d.OlusturanId,
                FavoriMi = db.Favoriler.Any(f => f.DosyaId == d.Id && f.UserId == UserId),
            }))
            {
                Console.WriteLine($"{x.Id} {x.Ad} {x.Tip} UstDosyaId={x.UstDosyaId} FavoriMi={x.FavoriMi} {x.OlusturmaTarih:u} {x.OlusturanId}");
            }

            // The token's Id is freshly generated, so the printed JSON differs on every run.
            Console.WriteLine(new PublicFileAccessToken { Id = ObjectId.GenerateNewId(), Key = Guid.NewGuid().ToString("N"), ParticipantId = 4, ParticipantMail = "a@example.com" }.ToJson());
        }

        /// <summary>
        /// Saves a record stamped with its creator and time, as a caller does.
        /// </summary>
        private static T Ekle<T>(Db db, T kayit) where T : ModelBase
        {
            // Every record gets the UTC time and the fixed UserId, whoever the record belongs to.
            kayit.OlusturmaTarih = DateTime.UtcNow;
            kayit.OlusturanId = UserId;
            db.Add(kayit);
            // Saving inside each call is what gives the returned record its generated Id.
            db.SaveChanges();
            return kayit;
        }
    }
}
