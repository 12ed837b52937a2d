/*
 * Entity mapped to TblEBelgeTemplate that defines a template by code, name and alias, with an XSLT
 * identifier.
 */
using Alpata.Model.General;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeTemplate")]
    public class EBelgeTemplate : ModelBase
    {
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string Alias { get; set; }
        public Guid XSLTUUID { get; set; }
        /// <summary>
        /// XSLTUUID is a Guid and cannot be null, so this separate flag, false by default, is kept
        /// beside it.
        /// </summary>
        public bool SetXSLTUUID { get; set; } = false;
    }
}
