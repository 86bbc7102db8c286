/*
 * A directory domain, exposed only by its name.
 */
namespace RENBEDOR.AdServices.AbstractionLayer.Abstractions
{
    public interface IDomain
    {
        string Name { get; }
    }
}
