/*
 * Detail request entity mapped to TblEBelgeIstekDetay that inherits every EBelgeIstek column and
 * adds MasterId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Channels;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeIstekDetay")]
    public class EBelgeIstekDetay : EBelgeIstek
    {
        public long MasterId { get; set; }
    }
}
