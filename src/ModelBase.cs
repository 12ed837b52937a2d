namespace Alpata.Model.General
{
    /// <summary>
    /// Base of the e-document entities; its key comes from ModelCoreBase.
    /// </summary>
    public class ModelBase : ModelCoreBase
    {
    }
}
