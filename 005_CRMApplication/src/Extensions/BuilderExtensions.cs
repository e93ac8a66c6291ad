/*
 * Wires the CRM application into dependency injection and startup. AddCRMServices registers the
 * AutoMapper profiles found in this assembly, plus scoped rule and trigger services.
 * RegisterTableDependencies registers PromotionDependency as a singleton, along with transient
 * helpers, rules and services. UseTableDependencies then calls SubscribeTableDependency on that
 * singleton, so RegisterTableDependencies must run before it.
 */
using System.Reflection;
using AutoMapper;
using CRM.Application.Interfaces.Rules;
using CRM.Application.Interfaces.Services;
using CRM.Application.Services;
using CRM.Application.SqlTableDependencies.Promotion;
using CRM.Infra.Persistence.Repositories;
using Incenti5.Core.Models;
using Incenti5.Core.Provider.PropertySlots;
using Incenti5.Core.Provider.PropertySlots.Dto;
using Microsoft.AspNetCore.Builder;
using TableDependency.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using CRM.Application.Interfaces;
using CRM.Application.Interfaces.Services;
using CRM.Application.Interfaces.Services.Bonus;
using CRM.Application.Rules;
using CRM.Application.Services;
using CRM.Application.Services.Bonus;
using CRM.Application.SqlTableDependencies.Promotion;
using CRM.Infra.Persistence.Repositories;
using Microsoft.Extensions.Configuration;

namespace CRM.Application.Extensions;
public static class BuilderExtensions
{
    public static void AddCRMServices(this IServiceCollection services)
    {
        services.AddAutoMapper(Assembly.GetAssembly(typeof(BuilderExtensions)));
        // When both registration methods run, a single resolve of ILimitsRule or
        // IPromotionTriggerService gets whichever registration was added last.
        services.AddScoped<ILimitsRule, LimitsRule>();
        services.AddScoped<IPromotionTriggerService, PromotionTriggerService>();
        services.AddScoped<IPromotionTriggerService, PromotionTriggerService>();
    }

    public static IServiceCollection RegisterTableDependencies(this IServiceCollection services, IConfiguration configuration)
    {         
        services.AddSingleton<PromotionDependency>();    
        
        services.AddTransient<PromotionDependencyHelper>();
        
        services.AddTransient<Incenti5QueryHelper>();

        services.AddTransient<PromotionDependencyQualificationHelper>();

        services.AddTransient<IPromotionTriggerService, PromotionTriggerService>();
        services.AddTransient<IScheduleService, ScheduleService>();
        services.AddTransient<ILimitsRule, LimitsRule>();
        services.AddTransient<ICriteriaRule, CriteriaRule>();

        services.AddTransient<IProvider, Provider>();

        return services;
    }
    public static void UseTableDependencies(this IApplicationBuilder applicationBuilder)
    {
        // Resolved from the root provider, so this is the same singleton instance the app uses.
        // GetService returns null if PromotionDependency was never registered, and the next line
        // would then throw.
        var s = applicationBuilder.ApplicationServices.GetService<PromotionDependency>();
        s.SubscribeTableDependency();
    }
}
