/*
 * Shared result wrapper for service calls. The static factories build an already completed task,
 * and a failure is marked only by Succeeded staying false and a message in Messages.
 */
namespace Shared.Wrapper
{
    public interface IResult<T>
    {
        bool Succeeded { get; }
        List<string> Messages { get; }
        T Data { get; }
    }

    /// <summary>Outcome of a service call: Data on success, the reason in Messages on failure.</summary>
    public class Result<T> : IResult<T>
    {
        public bool Succeeded { get; set; }
        public List<string> Messages { get; set; } = new();
        public T Data { get; set; }

        public static Task<Result<T>> SuccessAsync() => Task.FromResult(new Result<T> { Succeeded = true });
        public static Task<Result<T>> SuccessAsync(T data) => Task.FromResult(new Result<T> { Succeeded = true, Data = data });
        /// <summary>
        /// The collection initializer adds to the list that Messages already holds, leaving
        /// Succeeded false and Data at its default.
        /// </summary>
        public static Task<Result<T>> FailAsync(string message) => Task.FromResult(new Result<T> { Messages = { message } });
    }
}

namespace Shared.Interfaces
{
    public interface IDbSeeder { }
}
