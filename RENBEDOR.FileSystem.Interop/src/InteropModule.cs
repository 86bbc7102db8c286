/*
 * Registers the interop layer's interfaces and their implementations with the dependency-injection
 * container. Every pair is added as transient, so each resolution creates a new instance and
 * consumers share no state through the container.
 */
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Extensions.DependencyInjection;
using RENBEDOR.FileSystem.Interop.Abstractions;
using RENBEDOR.FileSystem.Interop.Core;
using RENBEDOR.FileSystem.Interop.Core.Abstractions;
using RENBEDOR.FileSystem.Interop.Types;
using PostSharp.Patterns.Diagnostics;

namespace RENBEDOR.FileSystem.Interop
{
    [Log]
    sealed class InteropModule : IModule
    {
        /// <summary>
        /// Registering one of these interfaces again elsewhere adds a second descriptor, and the
        /// last one added is what a single resolution returns.
        /// </summary>
        public void Load(ServiceCollection services)
        {
            services.AddTransient<IDirectoryFolderEnumerator, DirectoryFolderEnumerator>();
            services.AddTransient<IDirectorySizeService, DirectorySizeService>();
            services.AddTransient<IAclModelBuilder, AclModelBuilder>();
            services.AddTransient<IAclViewProvider, AclViewProvider>();
            services.AddTransient<IFileManagement, FileManagement>();
            services.AddTransient<IFileManagementService, FileManagementService>();
            // Consumers depend on the IKernel32, IKernel32FindFile and IAdvapi32 interfaces rather
            // than on the wrapper classes.
            services.AddTransient<IKernel32, Kernel32Wrapper>();
            services.AddTransient<IKernel32FindFile, Kernel32FindFileWrapper>();
            services.AddTransient<IAdvapi32, Advapi32Wrapper>();
            services.AddTransient<IOwnerService, Owner>();
            services.AddTransient<ISidUtil, SidUtil>();
        }
    }
}
