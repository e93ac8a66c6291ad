/*
 * Seeder contract that adds an Initialize step to the shared IDbSeeder.
 */
using Shared.Interfaces;

namespace CRM.Application.Interfaces.DatabaseSeeder;
public interface IDatabaseSeeder : IDbSeeder
{
    void Initialize();
}
