/*
 * Entity mapped to TblEBelgeZamanliGorev describing one scheduled task. It holds a code, name,
 * operation, ApiAdress, a value, the date of the last value and a re-read interval.
 */
using Alpata.Model.General;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GalbeLor.EBelge.Model.Entities
{
    [Table("TblEBelgeZamanliGorev")]
    public class EBelgeZamanliGorev : ModelBase
    {
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string Islem { get; set; }
        public string ApiAdress { get; set; }
        public string Deger { get; set; }
        public DateTime SonDegerOlusmaTarihi { get; set; }//bu değerden sonraki giden kayıtlar gönderilir
        /// <summary>
        /// New instances start at 1. The type is a plain int, so zero or negative values are not
        /// blocked here.
        /// </summary>
        public int TekrarOkumaSikligiDK { get; set; } = 1;
     


    }
}
