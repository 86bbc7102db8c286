using System;
using RENBEDOR.ViewModel.Core;
using Microsoft.Extensions.DependencyInjection;
using PostSharp.Patterns.Diagnostics;

namespace RENBEDOR.ViewModel
{
    /// <summary>
    /// Unlike the other builders, this one takes no arguments and places no ViewModelBase
    /// constraint on TModel; it throws when TModel is not registered.
    /// </summary>
    public class ModelBuilder<TModel>
    {
        private readonly IServiceProvider serviceProvider;

        public ModelBuilder(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// shortcut to resolve the View Model via the Dependency Injection Container
        /// </summary>
        [Log(AttributeExclude = false)] // "AttributeExclude = false" enables logging
        public TModel Build()
            => serviceProvider.GetRequiredService<TModel>();
    }

    /// <summary>
    /// Build passes arg1 to the container alongside the registered services when creating the view
    /// model; resolve failures are handed to ModelBuilderHelper.DebuggerLogResolveError.
    /// </summary>
    public sealed class ModelBuilder<T1, TModel>
        where TModel : ViewModelBase
    {
        private readonly IServiceProvider serviceProvider;

        public ModelBuilder(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// shortcut to resolve the View Model via the Dependency Injection Container
        /// </summary>
        [Log(AttributeExclude = false)] // "AttributeExclude = false" enables logging
        public TModel Build(T1 arg1)
            => serviceProvider.GetRequiredService<TModel>(debugLogAction: ModelBuilderHelper.DebuggerLogResolveError, arg1);
    }

    /// <summary>
    /// Same as the one-argument builder, with arg1 and arg2 passed in that order.
    /// </summary>
    public sealed class ModelBuilder<T1,T2,TModel>
        where TModel : ViewModelBase
    {
        private readonly IServiceProvider serviceProvider;

        public ModelBuilder(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// shortcut to resolve the View Model via the Dependency Injection Container
        /// </summary>
        [Log(AttributeExclude = false)] // "AttributeExclude = false" enables logging
        public TModel Build(T1 arg1, T2 arg2)
            => serviceProvider.GetRequiredService<TModel>(debugLogAction: ModelBuilderHelper.DebuggerLogResolveError, arg1, arg2);
    }

    public sealed class ModelBuilder<T1, T2, T3, TModel>
        where TModel : ViewModelBase
    {
        private readonly IServiceProvider serviceProvider;

        public ModelBuilder(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// shortcut to resolve the View Model via the Dependency Injection Container
        /// </summary>
        [Log(AttributeExclude = false)] // "AttributeExclude = false" enables logging
        public TModel Build(T1 arg1, T2 arg2, T3 arg3)
            => serviceProvider.GetRequiredService<TModel>(debugLogAction: ModelBuilderHelper.DebuggerLogResolveError, arg1, arg2, arg3);
    }

    public static class ModelBuilderServiceCollectionExtensions
    {
        [Log(AttributeExclude = false)] // "AttributeExclude = false" enables logging
        public static ServiceCollection UseModelBuilders(this ServiceCollection services)
        {
            // The container is required here, so a null collection fails at once instead of on the
            // first registration.
            if (services is null)
                throw new ArgumentNullException(nameof(services));

            services.AddTransient(typeof(ModelBuilder<>));
            services.AddTransient(typeof(ModelBuilder<,>));
            services.AddTransient(typeof(ModelBuilder<,,>));
            // Each open generic arity is registered separately, so a builder with one to three
            // construction arguments can be injected for any view model without a registration per
            // model. Transient gives every consumer its own builder.
            services.AddTransient(typeof(ModelBuilder<,,,>));

            return services;
        }

    }
}
