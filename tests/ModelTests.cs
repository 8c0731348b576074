/*
 * Checks the file-system entities against a fresh in-memory SQLite schema and the access token
 * against BSON. Each database test opens its own context through Open, writes records, then reads
 * them back. The token test needs no database.
 */
using GalbeLor.File.Model.Entities;
using GalbeLor.File.Model.Enums;
using GalbeLor.File.Model.NoSqlModels;
using Microsoft.EntityFrameworkCore;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Xunit;

namespace GalbeLor.File.Model.Tests
{
    public class ModelTests
    {
        private class Db(DbContextOptions<Db> options) : DbContext(options)
        {
            public DbSet<FileDosyaSistemi> Dosyalar => Set<FileDosyaSistemi>();
            public DbSet<FileFavoriDosyalar> Favoriler => Set<FileFavoriDosyalar>();
        }

        /// <summary>
        /// Every call yields a separate, empty database, since each :memory: connection has its
        /// own. The connection is opened first so the schema outlives EnsureCreated, and disposing
        /// the context drops the data.
        /// </summary>
        private static Db Open()
        {
            var db = new Db(new DbContextOptionsBuilder<Db>().UseSqlite("Data Source=:memory:").Options);
            db.Database.OpenConnection();
            db.Database.EnsureCreated();
            return db;
        }

        [Fact]
        public void TreeAndFavouritesAreStoredInTheirTables()
        {
            using var db = Open();
            var klasor = new FileDosyaSistemi { Ad = "Belgeler", Tip = FileType.Klasor, Yol = "/Belgeler" };
            db.Add(klasor);
            // Saved before the child is built so that klasor.Id is already assigned.
            db.SaveChanges();
            var dosya = new FileDosyaSistemi { UstDosyaId = klasor.Id, Ad = "a.txt", Tip = FileType.Dosya, Yol = "/Belgeler/a.txt", Boyut = 5, IsDownloaded = "1" };
            db.Add(dosya);
            db.SaveChanges();
            // Two identical favourites are both accepted, so no rule makes a user's favourite
            // unique, and the count below is 2.
            db.AddRange(new FileFavoriDosyalar { DosyaId = dosya.Id, UserId = 7 }, new FileFavoriDosyalar { DosyaId = dosya.Id, UserId = 7 });
            db.SaveChanges();
            // Clearing tracked entities makes the reads below come from the database.
            db.ChangeTracker.Clear();

            // Tip is stored as a number: the folder 0, then the file 1, in Id order.
            Assert.Equal(new long[] { 0, 1 }, db.Database.SqlQueryRaw<long>("SELECT Tip AS Value FROM TblFileDosyaSistemi ORDER BY Id").ToList());
            Assert.Null(db.Dosyalar.Single(d => d.Id == klasor.Id).UstDosyaId);
            var okunan = db.Dosyalar.Single(d => d.UstDosyaId == klasor.Id);
            // IsDownloaded was set to "1" but must read back null, so the value is not kept in the
            // table.
            Assert.Equal(("a.txt", FileType.Dosya, 5L, (string?)null), (okunan.Ad, okunan.Tip, okunan.Boyut, okunan.IsDownloaded));
            Assert.Equal(2, db.Favoriler.Count(f => f.DosyaId == dosya.Id && f.UserId == 7));
        }

        [Fact]
        public void ItemWithoutAdIsRefused()
        {
            using var db = Open();
            db.Add(new FileDosyaSistemi { Tip = FileType.Dosya, Yol = "/a.txt" });
            // The item is refused when saved, not when added.
            Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        }

        [Fact]
        public void TokenRoundTripsThroughBson()
        {
            var token = new PublicFileAccessToken { Id = ObjectId.GenerateNewId(), Key = "k", ConferenceGuid = "g", IsletmeId = 1, SubeId = 2, FirmaId = 3, ParticipantId = 4, ParticipantMail = "a@b.c" };
            var belge = token.ToBsonDocument();
            // Id is written as _id, and the elements follow this exact order.
            Assert.Equal(new[] { "_id", "Key", "ConferenceGuid", "IsletmeId", "SubeId", "FirmaId", "ParticipantId", "ParticipantMail" }, belge.Names);
            Assert.Equivalent(token, BsonSerializer.Deserialize<PublicFileAccessToken>(belge));
        }
    }
}
