/*
 * Contract for a rule that reports asynchronously whether it is satisfied.
 */
using Shared.Wrapper;

namespace CRM.Application.Interfaces.Rules
{
    public interface IRule
    {
        Task<Result<bool>> isSatisfied();
    }
}
