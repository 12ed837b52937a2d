/*
 * Entity mapped to TblEBelgeKullaniciListesi holding one user-list entry. It stores identifier,
 * title, type, account and document types, and creation times, plus invoice and despatch advice
 * aliases with their dates. Unlike the other entities here, it derives from ModelCoreBase rather
 * than ModelBase.
 */
using Alpata.Model.General;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeKullaniciListesi")]
    public class EBelgeKullaniciListesi : ModelCoreBase
    {
        public string Identifier { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public DateTime FirstCreationTime { get; set; }
        public string AccountType { get; set; }
        public string DocumentType { get; set; }
        public string Name { get; set; }
        public DateTime CreationTime { get; set; }
        /// <summary>
        /// Deletion time is stored as text, with a separate bool flag beside it, instead of as a
        /// nullable DateTime.
        /// </summary>
        public string DeletionTime { get; set; }
        public bool DeletionTimeSpecified { get; set; }
        public string InvoiceAlias { get; set; }
        public string DespatchAdviceAlias { get; set; }
        /// <summary>
        /// These alias dates are nullable, unlike the two creation times above, which read
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime? InvoiceAliasCreationDate { get; set; }
        public DateTime? DespatchAdviceAliasCreationDate { get; set; }

    }
}
