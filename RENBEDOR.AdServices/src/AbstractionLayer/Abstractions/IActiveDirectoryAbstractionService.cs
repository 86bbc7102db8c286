namespace RENBEDOR.AdServices.AbstractionLayer.Abstractions
{
    /// <summary>
    /// Gives access to the directory forest the machine belongs to.
    /// </summary>
    public interface IActiveDirectoryAbstractionService
    {
        IForest GetCurrentForest();
    }
}
