using CRM.Application.Example;
using CRM.Application.Extensions;
using CRM.Application.Interfaces;
using CRM.Infra.Persistence;
using Hangfire;
using Incenti5.Core.Provider.PropertySlots;
using Incenti5.Core.Provider.PropertySlots.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CRM.Application.Tests;

/// <summary>The stand-ins with the sample guests, the services registered as a host does, Hangfire in memory, the listener started.</summary>
public sealed class StandInsFixture : IDisposable
{
    public StandIns StandIns { get; } = new();
    public ServiceProvider Services { get; }
    public string Crm => StandIns.Settings["ConnectionStrings:DefaultConnection"];
    public string Incenti5 => StandIns.Settings["ConnectionStrings:Incenti5Connection"];

    public StandInsFixture()
    {
        Services = Build(StandIns.Settings);
        Seed.Guests(Incenti5);
        GlobalConfiguration.Configuration.UseInMemoryStorage();
        // An ApplicationBuilder over the provider lets the host extension start the listeners
        // without a web host.
        new ApplicationBuilder(Services).UseTableDependencies();
    }

    public static ServiceProvider Build(Dictionary<string, string> settings)
    {
        var config = new ConfigurationBuilder().AddInMemoryCollection(settings!).Build();
        var services = new ServiceCollection();
        services.AddSingleton<IConfiguration>(config);
        services.AddLogging();
        services.AddDbContext<IDataContext, DataContext>(o => o.UseSqlServer(config.GetConnectionString("DefaultConnection")));
        services.AddScoped<II5DbContext, I5DbContext>();
        services.AddSingleton<IPropertySlotsService, PropertySlotsService>();
        services.AddCRMServices();
        services.RegisterTableDependencies(config);
        // A missing registration, or a scoped service taken from the root provider, fails here
        // rather than in the middle of a test.
        return services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true, ValidateOnBuild = true });
    }

    public static async Task Until(Func<bool> done, string what)
    {
        // Polls every 100 ms for up to 30 s; for example, a condition that is true on the third
        // check returns after about 200 ms.
        for (var end = DateTime.Now.AddSeconds(30); !done(); await Task.Delay(100))
            if (DateTime.Now > end) throw new TimeoutException(what);
    }

    public void Dispose()
    {
        Services.Dispose();
        StandIns.Dispose();
    }
}

/// <summary>
/// Tests in this collection share one fixture, so the servers start only once for all of them.
/// </summary>
[CollectionDefinition("stand-ins")]
public class StandInsCollection : ICollectionFixture<StandInsFixture> { }
