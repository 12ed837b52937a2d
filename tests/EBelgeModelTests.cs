/*
 * Checks the EF Core model against a real SQLite engine. A fresh test class instance is created
 * per test under xUnit, and an in-memory SQLite database lives only while its connection stays
 * open. Opening the connection in the constructor and closing it in Dispose therefore gives every
 * test its own empty schema.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Alpata.Model.General;
using GalbeLor.EBelge.Example;
using GalbeLor.EBelge.Model.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace GalbeLor.EBelge.Tests
{
    /// <summary>
    /// Each test stores through one context and reads through another, over one in-memory database.
    /// </summary>
    public class EBelgeModelTests : IDisposable
    {
        private readonly SqliteConnection connection = new SqliteConnection("DataSource=:memory:");
        private readonly DbContextOptions<EBelgeDbContext> options;

        public EBelgeModelTests()
        {
            // The connection must already be open before EnsureCreated runs. Otherwise EF would
            // open and close it around the call, and the in-memory schema would be discarded.
            connection.Open();
            options = new DbContextOptionsBuilder<EBelgeDbContext>().UseSqlite(connection).Options;
            using (var db = new EBelgeDbContext(options))
            {
                db.Database.EnsureCreated();
            }
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        /// <summary>
        /// Saves all rows with one SaveChanges and then disposes the context, so later reads cannot
        /// come from tracked objects. Generated Ids are written back onto the passed objects.
        /// </summary>
        private void Store(params object[] rows)
        {
            using (var db = new EBelgeDbContext(options))
            {
                db.AddRange(rows);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Stores one row with IsCancelStatus 0 and one with the status unset. A filter on 0 must
        /// match only the first row and a filter on null only the second, so the column keeps zero
        /// and an unset value apart. Ids left unset on the second row must read back as null.
        /// </summary>
        [Fact]
        public void GidenDocument_KeepsCancelStatusZeroApartFromNull_AndSourceIdsLeftNull()
        {
            Store(
                new EBelgeGidenDocument { ETTN = "iptal-0", IsCancelStatus = 0, SatisFaturaId = 7 },
                new EBelgeGidenDocument { ETTN = "iptal-yok" });

            using (var db = new EBelgeDbContext(options))
            {
                Assert.Equal("iptal-0", db.EBelgeGidenDocuments.Single(d => d.IsCancelStatus == 0).ETTN);
                var yok = db.EBelgeGidenDocuments.Single(d => d.IsCancelStatus == null);
                Assert.Equal("iptal-yok", yok.ETTN);
                Assert.Null(yok.SatisFaturaId);
                Assert.Null(yok.SatisIrsaliyeId);
                Assert.Null(yok.DatId);
                Assert.Equal(7, db.EBelgeGidenDocuments.Single(d => d.SatisFaturaId != null).SatisFaturaId);
            }
        }

        /// <summary>
        /// Checks that a Guid EnvelopeId can be used as a query filter and that the text fields of
        /// both entities come back unchanged.
        /// </summary>
        [Fact]
        public void GelenDocument_KeepsGuidEnvelopeIdAndTextStatus_WithHtmlKarsilastirmaLog()
        {
            var envelopeId = Guid.NewGuid();
            Store(
                new EBelgeGelenDocument { EnvelopeId = envelopeId, Status = "Kabul edildi", ETTN = "e1" },
                new EBelgeGelenHtmlKarsilastirmaLog { FaturaNo = "ABC2026000000001", ErrorMessage = "HTML farkli" });

            using (var db = new EBelgeDbContext(options))
            {
                var gelen = db.EBelgeGelenDocuments.Single(d => d.EnvelopeId == envelopeId);
                Assert.Equal("Kabul edildi", gelen.Status);
                var log = db.EBelgeGelenHtmlKarsilastirmaLogs.Single();
                Assert.Equal("ABC2026000000001", log.FaturaNo);
                Assert.Equal("HTML farkli", log.ErrorMessage);
            }
        }

        /// <summary>
        /// The masters are stored first, so master.Id and diger.Id are set before the detail rows
        /// copy them. Filtering by the first master's Id must return only its two actions, and
        /// these are sorted because the query gives no order.
        /// </summary>
        [Fact]
        public void IstekMaster_KeepsPayload_AndDetailsAreFoundByMasterId()
        {
            var ettn = Guid.NewGuid();
            var master = new EBelgeIstekMaster { Action = "Gonder", ETTN = ettn, EBelgePayload = "<Invoice/>" };
            var diger = new EBelgeIstekMaster { Action = "Iptal" };
            Store(master, diger);
            Store(
                new EBelgeIstekDetay { MasterId = master.Id, Action = "Yukle" },
                new EBelgeIstekDetay { MasterId = master.Id, Action = "Gonder" },
                new EBelgeIstekDetay { MasterId = diger.Id, Action = "Iptal" });

            using (var db = new EBelgeDbContext(options))
            {
                var okunan = db.EBelgeIstekMasters.Single(m => m.ETTN == ettn);
                Assert.Equal("<Invoice/>", okunan.EBelgePayload);
                var detaylar = db.EBelgeIstekDetays.Where(d => d.MasterId == okunan.Id).Select(d => d.Action).ToList();
                Assert.Equal(new[] { "Gonder", "Yukle" }, detaylar.OrderBy(a => a));

                // EBelgeIstek must not be an entity of the model, yet each of its public property
                // names must appear as a column name on both the master and the detail tables.
                Assert.Null(db.Model.FindEntityType(typeof(EBelgeIstek)));
                var istekKolonlari = typeof(EBelgeIstek).GetProperties().Select(p => p.Name).ToList();
                foreach (var tip in new[] { typeof(EBelgeIstekMaster), typeof(EBelgeIstekDetay) })
                {
                    var kolonlar = db.Model.FindEntityType(tip).GetProperties().Select(p => p.GetColumnName()).ToList();
                    Assert.All(istekKolonlari, kolon => Assert.Contains(kolon, kolonlar));
                }
            }
        }

        /// <summary>
        /// The user list entity must not derive from ModelBase, yet it must still receive a
        /// generated Id above zero. Its alias creation dates, left unset, must read back as null.
        /// </summary>
        [Fact]
        public void KullaniciListesi_OnModelCoreBase_KeepsAliasDatesNull()
        {
            Store(new EBelgeKullaniciListesi { Identifier = "1234567890", InvoiceAlias = "urn:mail:pk@ornek" });

            using (var db = new EBelgeDbContext(options))
            {
                var kullanici = db.EBelgeKullaniciListesis.Single(k => k.Identifier == "1234567890");
                Assert.IsNotType<ModelBase>(kullanici, exactMatch: false);
                Assert.True(kullanici.Id > 0);
                Assert.Equal("urn:mail:pk@ornek", kullanici.InvoiceAlias);
                Assert.Null(kullanici.InvoiceAliasCreationDate);
                Assert.Null(kullanici.DespatchAdviceAliasCreationDate);
            }
        }

        /// <summary>
        /// Props are linked to a template only by TemplateKod matching Kod, so the IRS row must be
        /// left out. Sorting by SourceProp puts BelgeNo before Tarih, which gives the expected
        /// order ID, IssueDate.
        /// </summary>
        [Fact]
        public void Template_PropsAreFoundByTemplateKod()
        {
            Store(
                new EBelgeTemplate { Kod = "FTR", Ad = "Fatura" },
                new EBelgeTemplate { Kod = "IRS", Ad = "Irsaliye" },
                new EBelgeTemplateProps { TemplateKod = "FTR", SourceProp = "BelgeNo", DestinationProp = "ID" },
                new EBelgeTemplateProps { TemplateKod = "FTR", SourceProp = "Tarih", DestinationProp = "IssueDate" },
                new EBelgeTemplateProps { TemplateKod = "IRS", SourceProp = "SevkTarihi", DestinationProp = "ActualDespatchDate" });

            using (var db = new EBelgeDbContext(options))
            {
                var template = db.EBelgeTemplates.Single(t => t.Kod == "FTR");
                var props = db.EBelgeTemplateProps.Where(p => p.TemplateKod == template.Kod).OrderBy(p => p.SourceProp).ToList();
                Assert.Equal(new[] { "ID", "IssueDate" }, props.Select(p => p.DestinationProp));
            }
        }

        /// <summary>
        /// TekrarOkumaSikligiDK is never set here, yet the row must be found by the value 1.
        /// </summary>
        [Fact]
        public void ZamanliGorev_TekrarOkumaSikligiDK_StartsAtOneAndIsStoredAsOne()
        {
            Store(new EBelgeZamanliGorev { Kod = "GONDER" });

            using (var db = new EBelgeDbContext(options))
            {
                Assert.Equal("GONDER", db.EBelgeZamanliGorevs.Single(g => g.TekrarOkumaSikligiDK == 1).Kod);
            }
        }

        [Fact]
        public void Model_MapsEachEntityOntoItsTableAttribute_AndListInfoOntoNone()
        {
            // Collects the Table attribute names declared directly on types in the assembly of
            // ModelCoreBase, sorted, as the list of tables expected in the database.
            var beklenen = typeof(ModelCoreBase).Assembly.GetTypes()
                .Select(t => t.GetCustomAttribute<TableAttribute>(false)?.Name)
                .Where(n => n != null).OrderBy(n => n).ToList();

            using (var db = new EBelgeDbContext(options))
            {
                Assert.Equal(9, beklenen.Count);
                // The inherit flag false makes the check use only each entity's own Table
                // attribute, not one inherited from a base type.
                Assert.All(db.Model.GetEntityTypes(), e => Assert.Equal(e.ClrType.GetCustomAttribute<TableAttribute>(false).Name, e.GetTableName()));
                // Leaves out SQLite's internal tables; the alias Value is the column name
                // SqlQueryRaw reads for a scalar result.
                var tablolar = db.Database.SqlQueryRaw<string>("SELECT name AS Value FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'").ToList();
                Assert.Equal(beklenen, tablolar.OrderBy(n => n));
                Assert.Null(db.Model.FindEntityType(typeof(eBelgeListInfo)));
            }
        }
    }
}
