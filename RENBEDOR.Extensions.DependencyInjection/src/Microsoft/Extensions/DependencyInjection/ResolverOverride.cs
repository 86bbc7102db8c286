/*
 * Holds one instance to pass into a constructor built by hand, matched to a parameter by its name
 * or, when given, by its service type.
 */
namespace Microsoft.Extensions.DependencyInjection
{
    public class ResolverOverride
    {
        public ResolverOverride(string name, object instance)
        {
            Name = name;
            Instance = instance;
        }

        public ResolverOverride(System.Type serviceType, string name, object instance)
            : this(name, instance)
        {
            ServiceType = serviceType;
        }

        public System.Type ServiceType { get; }

        public string Name { get; }

        public object Instance { get; }
    }
}
