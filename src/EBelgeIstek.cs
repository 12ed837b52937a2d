/*
 * Base class for the request entities, with no table attribute of its own. It carries an action,
 * model type, model data as text, state and reference, error and result fields, an end date, a
 * time difference, two response texts and an ETTN. EBelgeIstekMaster and EBelgeIstekDetay extend
 * it, and each is mapped to its own table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Channels;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    public class EBelgeIstek : ModelBase
    {
        public string Action { get; set; }
        public string ModelType { get; set; }
        public string ModelData { get; set; }
        public string Durum { get; set; }
        public string RefId { get; set; }
        public string ErrorCode { get; set; }
        public string OutputList { get; set; }
        public string ResultCode { get; set; }
        public string ResultMsg { get; set; }
        /// <summary>
        /// Nullable, so it stays null until an end date is assigned.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public int ZamanFarkiMS { get; set; }
        public string BelgeGonderildiResponse { get; set; }
        public string BelgeYuklendiResponse { get; set; }
        /// <summary>
        /// A Guid here, while the document entities store ETTN as a string.
        /// </summary>
        public Guid ETTN { get; set; }
    }
}
