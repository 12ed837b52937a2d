using System.ComponentModel.DataAnnotations;

namespace Alpata.Model.General
{
    /// <summary>
    /// Base of every mapped entity: the long key of its table.
    /// </summary>
    public class ModelCoreBase
    {
        [Key]
        public long Id { get; set; }
    }
}
