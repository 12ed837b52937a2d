/*
 * Entity mapped to TblEBelgeGelenHtmlKarsilastirmaLog that logs one row per incoming document.
 * Each row holds the integrator series and number, sender title, supplier TCKN, invoice number and
 * an error message.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Channels;
using Alpata.Model.General;


namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeGelenHtmlKarsilastirmaLog")]
    public class EBelgeGelenHtmlKarsilastirmaLog:ModelBase
    {
        public string EntegreSeri { get; set; }
        public string EntegreNo { get; set; }
        public string ErrorMessage { get; set; }
        public string GondericiUnvan { get; set; }
        public string SupplierTckn { get; set; }
        public string FaturaNo { get; set; }
    }
}
