/*
 * Entity mapped to TblEBelgeTemplateProps where each row pairs a source property with a
 * destination property, each with a master-prop kind. Rows are grouped under the template named by
 * TemplateKod.
 */
using Alpata.Model.General;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeTemplateProps")]
    public class EBelgeTemplateProps : ModelBase
    {
        public string TemplateKod { get; set; }
        public string DestinationProp { get; set; }
        public string SourceProp { get; set; }
        public string DestinationMasterPropKind { get; set; }
        public string SourceMasterPropKind { get; set; }
    }
}
