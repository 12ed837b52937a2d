/*
 * Gives the example and the tests one EF Core context whose nine sets make up the model that
 * EnsureCreated builds and that queries read. The provider and connection come in with the
 * options.
 */
using GalbeLor.EBelge.Model.Entities;
using Microsoft.EntityFrameworkCore;

namespace GalbeLor.EBelge.Example
{
    /// <summary>
    /// The caller's context: one set for each mapped entity; each table name comes from the
    /// entity's Table attribute.
    /// </summary>
    public class EBelgeDbContext : DbContext
    {
        /// <summary>
        /// All configuration comes from the options, so the same class can run over a database file
        /// in Program and over a shared in-memory connection in the tests.
        /// </summary>
        public EBelgeDbContext(DbContextOptions<EBelgeDbContext> options) : base(options)
        {
        }

        public DbSet<EBelgeGidenDocument> EBelgeGidenDocuments { get; set; }
        public DbSet<EBelgeGelenDocument> EBelgeGelenDocuments { get; set; }
        public DbSet<EBelgeGelenHtmlKarsilastirmaLog> EBelgeGelenHtmlKarsilastirmaLogs { get; set; }
        public DbSet<EBelgeIstekMaster> EBelgeIstekMasters { get; set; }
        public DbSet<EBelgeIstekDetay> EBelgeIstekDetays { get; set; }
        public DbSet<EBelgeKullaniciListesi> EBelgeKullaniciListesis { get; set; }
        public DbSet<EBelgeTemplate> EBelgeTemplates { get; set; }
        public DbSet<EBelgeTemplateProps> EBelgeTemplateProps { get; set; }
        public DbSet<EBelgeZamanliGorev> EBelgeZamanliGorevs { get; set; }
    }
}
