/*
 * Plain class with no table attribute or base class. It carries one listed document with invoice
 * fields (number, type, date) and despatch fields (number, type, date, send form). It also holds
 * the two parties and their identity numbers, the currency and tax totals, its identifiers, and
 * HTML, PDF and UBL content as byte arrays.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace GalbeLor.EBelge.Model.Entities
{
    public class eBelgeListInfo
    {
        public string FaturaNo { get; set; }
        public string FaturaTipi { get; set; }
        public string AliciUnvan { get; set; }
        public string GondericiUnvan { get; set; }
        public string TCKN { get; set; }
        public string CustomerVknTckn { get; set; }
        public string SupplierVknTckn { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a date that was never filled reads DateTime.MinValue.
        /// </summary>
        public DateTime FaturaTarihi { get; set; }
        public string Senaryo { get; set; }
        public string ParaBirimi { get; set; }
        /// <summary>
        /// The decimal amounts default to 0 when not set.
        /// </summary>
        public decimal VergiMatrahi { get; set; }
        public decimal VergiToplami { get; set; }
        public decimal ToplamTutar { get; set; }
        public string Ettn { get; set; }
        public string DocumentId { get; set; }
        public string Id { get; set; }
        public string IrsaliyeNo { get; set; }
        public string IrsaliyeTipi { get; set; }
        public DateTime IrsaliyeTarihi { get; set; }
        public string GonderimSekli { get; set; }
        /// <summary>
        /// Each byte array is null until assigned.
        /// </summary>
        public byte[] HtmlBytes { get; set; }
        public byte[] PdfBytes { get; set; }
        public byte[] UblBytes { get; set; }
    }
}
