/*
 * Master request entity mapped to TblEBelgeIstekMaster that inherits every EBelgeIstek column and
 * adds EBelgePayload as text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Channels;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeIstekMaster")]
    public class EBelgeIstekMaster : EBelgeIstek
    {
        public string EBelgePayload { get; set; }
    }
}
