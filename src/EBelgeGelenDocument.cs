/*
 * Entity class mapped by its [Table] attribute to TblEBelgeGelenDocument. It holds one incoming
 * document per row: codes, template, description, envelope, cancel flag, status texts and ETTN, on
 * top of the columns inherited from ModelBase.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeGelenDocument")]
    public class EBelgeGelenDocument:ModelBase
    {
        
        public string ElementId { get; set; }
        public string Template { get; set; }
        public string Code { get; set; }
        public DateTime CurrentDate { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// This is a Guid, while the outgoing entity keeps EnvelopeId as a string. An unset value
        /// here is therefore Guid.Empty, not null.
        /// </summary>
        public Guid EnvelopeId { get; set; }
        public bool IsCancel { get; set; }
        public string Status { get; set; }
        public string StatusDetail { get; set; }
        public string ETTN { get; set; }

        public string BelgeGonderildiResponse { get; set; }
    }
}
