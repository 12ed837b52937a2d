/*
 * Creates or opens a SQLite database file and adds rows for every mapped entity. It then reopens
 * the file in a fresh context and prints each table's name followed by its rows. The first context
 * saves twice, because detail rows copy the master's key, which the database generates only on
 * save. The second context reads back from the database, not from the objects the first context
 * still tracks.
 */
using System;
using System.Linq;
using GalbeLor.EBelge.Model.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace GalbeLor.EBelge.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // The first argument, when given, is the database file path; otherwise the relative
            // file ebelge.db is used.
            var path = args.Length > 0 ? args[0] : "ebelge.db";
            var connection = new SqliteConnectionStringBuilder { DataSource = path }.ToString();
            var options = new DbContextOptionsBuilder<EBelgeDbContext>().UseSqlite(connection).Options;
            // One timestamp is shared by every seeded row that carries a date.
            var now = DateTime.Now;

            using (var db = new EBelgeDbContext(options))
            {
                // Creates the schema only when the database does not exist yet. On a file from an
                // earlier run it leaves the schema as it is, and the rows below are added
                // alongside the rows already there.
                db.Database.EnsureCreated();
                db.AddRange(
                    new EBelgeGidenDocument { Code = 1, CurrentDate = now, ETTN = Guid.NewGuid().ToString(), Status = 1, SatisFaturaId = 100 },
                    new EBelgeGelenDocument { Code = "GLN1", CurrentDate = now, EnvelopeId = Guid.NewGuid(), Status = "Onaylandi" },
                    new EBelgeGelenHtmlKarsilastirmaLog { EntegreSeri = "ABC", EntegreNo = "2026000000001", ErrorMessage = "HTML farkli" },
                    new EBelgeKullaniciListesi { Identifier = "1234567890", Title = "Ornek A.S.", CreationTime = now },
                    new EBelgeTemplate { Kod = "FTR", Ad = "Fatura" },
                    new EBelgeTemplateProps { TemplateKod = "FTR", SourceProp = "BelgeNo", DestinationProp = "ID" },
                    new EBelgeTemplateProps { TemplateKod = "FTR", SourceProp = "Tarih", DestinationProp = "IssueDate" },
                    new EBelgeZamanliGorev { Kod = "GONDER", Ad = "Giden gonderimi", SonDegerOlusmaTarihi = now });
                // The master is saved on its own first, so its generated Id is on the object
                // before the detail rows read master.Id into MasterId. Adding everything in one
                // batch would give the details MasterId 0, because there is no navigation property
                // to fix the value up.
                var master = new EBelgeIstekMaster { Action = "Gonder", ETTN = Guid.NewGuid(), EBelgePayload = "<Invoice/>" };
                db.Add(master);
                db.SaveChanges();
                db.AddRange(
                    new EBelgeIstekDetay { MasterId = master.Id, Action = "Yukle", Durum = "OK" },
                    new EBelgeIstekDetay { MasterId = master.Id, Action = "Gonder", Durum = "OK" });
                db.SaveChanges();
            }

            // A new context starts with an empty change tracker, so each Print below shows what
            // was actually stored, including the Ids the database generated.
            using (var db = new EBelgeDbContext(options))
            {
                Print(db, (EBelgeGidenDocument d) => $"Id={d.Id} Code={d.Code} ETTN={d.ETTN} SatisFaturaId={d.SatisFaturaId}");
                Print(db, (EBelgeGelenDocument d) => $"Id={d.Id} Code={d.Code} EnvelopeId={d.EnvelopeId} Status={d.Status}");
                Print(db, (EBelgeGelenHtmlKarsilastirmaLog l) => $"Id={l.Id} {l.EntegreSeri}{l.EntegreNo} ErrorMessage={l.ErrorMessage}");
                Print(db, (EBelgeIstekMaster m) => $"Id={m.Id} Action={m.Action} ETTN={m.ETTN} EBelgePayload={m.EBelgePayload}");
                Print(db, (EBelgeIstekDetay d) => $"Id={d.Id} MasterId={d.MasterId} Action={d.Action} Durum={d.Durum}");
                Print(db, (EBelgeKullaniciListesi k) => $"Id={k.Id} Identifier={k.Identifier} Title={k.Title}");
                Print(db, (EBelgeTemplate t) => $"Id={t.Id} Kod={t.Kod} Ad={t.Ad}");
                Print(db, (EBelgeTemplateProps p) => $"Id={p.Id} TemplateKod={p.TemplateKod} {p.SourceProp} -> {p.DestinationProp}");
                Print(db, (EBelgeZamanliGorev g) => $"Id={g.Id} Kod={g.Kod} TekrarOkumaSikligiDK={g.TekrarOkumaSikligiDK}");
            }
        }

        /// <summary>
        /// Writes the table name that the model maps for T, then one indented line per row,
        /// formatted by the given function. T must be an entity type of the context, because
        /// FindEntityType returns null for a type the context does not map.
        /// </summary>
        private static void Print<T>(EBelgeDbContext db, Func<T, string> row) where T : class
        {
            Console.WriteLine(db.Model.FindEntityType(typeof(T)).GetTableName());
            // ToList loads the whole table before anything is written, and since no order is
            // given, rows appear in the order SQLite returns them.
            foreach (var item in db.Set<T>().ToList())
            {
                Console.WriteLine("  " + row(item));
            }
        }
    }
}
