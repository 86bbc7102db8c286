/*
 * Tests the container extensions: AddModule lets an IModule register services, and
 * GetRequiredService<T> with extra arguments builds a type whose constructor mixes container
 * services, trailing values and overrides. Report is the probe: its Clock comes from ClockModule,
 * its IMissing has no registration, and the test has to supply its title.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using RENBEDOR.Extensions.DependencyInjection;
using Xunit;

namespace FolderSecurityViewer.Tests
{
    public class DependencyInjectionTests
    {
        public class Clock { }

        public interface IMissing { }

        public class ClockModule : IModule
        {
            public void Load(ServiceCollection services) => services.AddSingleton<Clock>();
        }

        public class Report
        {
            public Report(Clock clock, IMissing missing, string title)
            {
                Clock = clock;
                Missing = missing;
                Title = title;
            }

            public Clock Clock { get; }
            public IMissing Missing { get; }
            public string Title { get; }
        }

        /// <summary>
        /// Each call builds a fresh provider, so the singleton Clock is the same instance only
        /// within one provider; the second test keeps one provider for that reason.
        /// </summary>
        private static IServiceProvider Provider() => new ServiceCollection().AddModule<ClockModule>().BuildServiceProvider();

        [Fact]
        public void AddModule_RegistersTheModulesServices()
        {
            Assert.NotNull(Provider().GetService<Clock>());
        }

        [Fact]
        public void TrailingArguments_FillTheLastParameters_AndACallbackReportsWhatCannotBeResolved()
        {
            var provider = Provider();
            var failures = new List<string>();

            // The callback receives the parameter type, name and exception; here it collects
            // "missing", and the test then expects that parameter to be null while "title" fills
            // the last parameter.
            var report = provider.GetRequiredService<Report>((type, name, ex) => failures.Add(name), "title");

            Assert.Same(provider.GetService<Clock>(), report.Clock);
            Assert.Null(report.Missing);
            Assert.Equal("title", report.Title);
            Assert.Equal(new[] { "missing" }, failures);
        }

        [Fact]
        public void WithoutCallback_AnUnresolvedParameterThrows()
        {
            Assert.Throws<InvalidOperationException>(() => Provider().GetRequiredService<Report>(null, "title"));
        }

        [Fact]
        public void OverrideByName_WinsOverOverrideByType()
        {
            // Both the by-type string override and the by-name "title" override match the title
            // parameter, and the name wins; IMissing is overridden to null so nothing is left
            // unresolved.
            var report = Provider().GetRequiredService<Report>(new[]
            {
                new ResolverOverride(typeof(string), null, "by type"),
                new ResolverOverride("title", "by name"),
                new ResolverOverride(typeof(IMissing), null, null),
            });

            Assert.Equal("by name", report.Title);
        }
    }
}
