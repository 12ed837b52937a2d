/*
 * Entity mapped to TblEBelgeGidenDocument that tracks one outgoing document per row. It records
 * the document's code, template, ETTN and scenario, along with send and cancel results as paired
 * code and text fields. Integrator status texts and optional links to a sales invoice, sales
 * despatch or DatId record are also kept.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeGidenDocument")]
    public class EBelgeGidenDocument : ModelBase
    {
        public Int32 Code { get; set; }
        public DateTime CurrentDate { get; set; }
        public string Description { get; set; }
        public string CancelDescription { get; set; }
        /// <summary>
        /// This is a string here, whereas the incoming entity stores EnvelopeId as a Guid.
        /// </summary>
        public string EnvelopeId { get; set; }
        public bool IsCancel { get; set; }
        /// <summary>
        /// Nullable, so null marks "no cancel status recorded" as distinct from any numeric status
        /// such as 0.
        /// </summary>
        public int? IsCancelStatus { get; set; }
        public int Status { get; set; }
        public string RespCode { get; set; }
        public string Template { get; set; }
        public string ETTN { get; set; }
        /// <summary>
        /// The response code fields are plain ints, so a document that was never sent or cancelled
        /// reads 0, not null.
        /// </summary>
        public int DocumentSendResponseCode { get; set; }
        public string DocumentSendResponse { get; set; }
        public int DocumentCancelSendResponseCode { get; set; }
        public string DocumentCancelSendResponse { get; set; }
        public int DocumentType { get; set; }
        /// <summary>
        /// All three links are nullable. A row may reference none of them, and nothing here limits
        /// it to just one.
        /// </summary>
        public long? SatisFaturaId { get; set; }
        public long? SatisIrsaliyeId { get; set; }
        public long? DatId { get; set; }
        public string IntegratorStatus { get; set; }
        public string IntegratorStatusDescription { get; set; }
        public string IntegratorApplicationResponse { get; set; }
        public string Senaryo { get; set; }
        public string SourceKey { get; set; }
        public string RequestResponse { get; set; }
        public int RequestResponseCode { get; set; }
        public string CancelRequestResponse { get; set; }
        public int CancelRequestResponseCode { get; set; }
    }
}
