// Stand-in for the WCF RIA Services client context, queries and operations (no registry serves them): loads, invokes and submits run asynchronously against the domain client.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class EntityQuery<TEntity> where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
        {
            QueryName = queryName;
            Parameters = parameters;
        }

        public string QueryName { get; private set; }
        public IDictionary<string, object> Parameters { get; private set; }
    }

    /// <summary>Result shape of a query in the service contract.</summary>
    public sealed class QueryResult<T>
    {
    }

    /// <summary>Fault shape declared by the service contract.</summary>
    public class DomainServiceFault
    {
    }

    /// <summary>One edited entity sent with a submit, with its values before the edit.</summary>
    public sealed class ChangeSetEntry
    {
        internal ChangeSetEntry(Entity entity)
        {
            Entity = entity;
            OriginalEntity = entity.OriginalEntity;
        }

        public Entity Entity { get; private set; }
        public Entity OriginalEntity { get; private set; }
    }

    /// <summary>An asynchronous operation; a handler added after completion runs at once.</summary>
    public abstract class OperationBase
    {
        private readonly object sync = new object();
        private EventHandler completed;

        public bool IsComplete { get; private set; }
        public Exception Error { get; private set; }
        public bool HasError { get { return Error != null; } }
        public bool IsErrorHandled { get; private set; }
        public object UserState { get; internal set; }

        public event EventHandler Completed
        {
            add
            {
                lock (sync)
                {
                    if (!IsComplete) { completed += value; return; }
                }
                value(this, EventArgs.Empty);
            }
            remove
            {
                lock (sync) completed -= value;
            }
        }

        public void MarkErrorAsHandled()
        {
            IsErrorHandled = true;
        }

        /// <summary>Sets the error, runs beforeHandlers (an invoke's callback reads the error there), then the Completed handlers.</summary>
        internal void Complete(Exception error, Action beforeHandlers)
        {
            Error = error;
            if (beforeHandlers != null) beforeHandlers();
            EventHandler handlers;
            lock (sync)
            {
                IsComplete = true;
                handlers = completed;
                completed = null;
            }
            if (handlers != null) handlers(this, EventArgs.Empty);
        }
    }

    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity
    {
        internal LoadOperation()
        {
            Entities = Enumerable.Empty<TEntity>();
        }

        /// <summary>The entities this load brought back (tracked instances).</summary>
        public IEnumerable<TEntity> Entities { get; internal set; }
    }

    public class InvokeOperation : OperationBase
    {
        internal InvokeOperation()
        {
        }

        public object Value { get; internal set; }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        internal InvokeOperation()
        {
        }

        public new TValue Value
        {
            get { return base.Value == null ? default(TValue) : (TValue)base.Value; }
        }
    }

    public sealed class SubmitOperation : OperationBase
    {
        internal SubmitOperation()
        {
        }
    }

    /// <summary>Carries a named operation with its named arguments to the domain service and returns its result.</summary>
    public abstract class DomainClient
    {
        internal abstract object Invoke(string operationName, IDictionary<string, object> parameters);
    }

    /// <summary>Domain client for the service at <see cref="ServiceUri"/>, answered in-process (see RiaServices.StandIn.InProcessDomainServices).</summary>
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        public WebDomainClient(Uri serviceUri)
        {
            if (serviceUri == null) throw new ArgumentNullException("serviceUri");
            ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; private set; }

        internal override object Invoke(string operationName, IDictionary<string, object> parameters)
        {
            return RiaServices.StandIn.InProcessDomainServices.Invoke(ServiceUri, operationName, parameters);
        }
    }

    public abstract class DomainContext
    {
        private readonly DomainClient domainClient;
        private readonly EntityContainer entityContainer;
        private int loading;

        protected DomainContext(DomainClient domainClient)
        {
            if (domainClient == null) throw new ArgumentNullException("domainClient");
            this.domainClient = domainClient;
            entityContainer = CreateEntityContainer();
        }

        public EntityContainer EntityContainer
        {
            get { return entityContainer; }
        }

        /// <summary>True while any load of this context has not completed.</summary>
        public bool IsLoading
        {
            get { return Volatile.Read(ref loading) > 0; }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>Checks the arguments against the validation attributes on the parameters of the named method.</summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            if (parameters == null) return;
            foreach (var method in GetType().GetMethods().Where(m => m.Name == methodName))
                foreach (var parameter in method.GetParameters().Where(p => parameters.ContainsKey(p.Name)))
                    Validator.ValidateValue(parameters[parameter.Name], new ValidationContext(this, null, null) { MemberName = parameter.Name },
                        parameter.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>());
        }

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters);
        }

        /// <summary>Runs the query on the service; its results join the entity set and complete the operation.</summary>
        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity>();
            Interlocked.Increment(ref loading);
            Run(operation, () =>
            {
                var set = EntityContainer.GetEntitySet<TEntity>();
                var results = (IEnumerable)domainClient.Invoke(query.QueryName, query.Parameters) ?? new TEntity[0];
                operation.Entities = results.Cast<TEntity>().Select(set.Attach).ToList();
            }, () => Interlocked.Decrement(ref loading));
            return operation;
        }

        protected InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            var operation = new InvokeOperation<TValue> { UserState = userState };
            Run(operation, () => ((InvokeOperation)operation).Value = domainClient.Invoke(operationName, parameters), () => { if (callback != null) callback(operation); });
            return operation;
        }

        protected InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var operation = (InvokeOperation)Activator.CreateInstance(typeof(InvokeOperation<>).MakeGenericType(returnType), true);
            operation.UserState = userState;
            Run(operation, () => operation.Value = domainClient.Invoke(operationName, parameters), () => { if (callback != null) callback(operation); });
            return operation;
        }

        /// <summary>Sends the edited entities to the service; once it accepts them they count as unchanged.</summary>
        public SubmitOperation SubmitChanges()
        {
            var changeSet = entityContainer.EntitySets.SelectMany(s => s.Tracked).Where(e => e.HasChanges).Select(e => new ChangeSetEntry(e)).ToList();
            var operation = new SubmitOperation();
            Run(operation, () =>
            {
                domainClient.Invoke("SubmitChanges", new Dictionary<string, object> { { "changeSet", changeSet } });
                foreach (var entry in changeSet) entry.Entity.AcceptChanges();
            }, null);
            return operation;
        }

        // Works off the caller's thread, then finishes on the caller's synchronization context when there is one.
        private static void Run(OperationBase operation, Action work, Action beforeCompleted)
        {
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Exception error = null;
                try { work(); }
                catch (TargetInvocationException e) { error = e.InnerException; }
                catch (Exception e) { error = e; }
                SendOrPostCallback finish = state => operation.Complete(error, beforeCompleted);
                if (context != null) context.Post(finish, null); else finish(null);
            });
        }
    }
}

namespace RiaServices.StandIn
{
    /// <summary>
    /// No domain service can be reached here, so a service object registered under the address a
    /// WebDomainClient is given answers in-process: each operation by its public method of the
    /// same name, arguments bound by parameter name.
    /// </summary>
    public static class InProcessDomainServices
    {
        private static readonly Dictionary<string, object> services = new Dictionary<string, object>();

        public static void Register(Uri serviceUri, object service)
        {
            lock (services) services[serviceUri.OriginalString] = service;
        }

        internal static object Invoke(Uri serviceUri, string operationName, IDictionary<string, object> parameters)
        {
            object service;
            lock (services)
            {
                if (!services.TryGetValue(serviceUri.OriginalString, out service))
                    throw new InvalidOperationException("No domain service answers at " + serviceUri + ".");
            }
            var method = service.GetType().GetMethod(operationName);
            if (method == null) throw new MissingMethodException(service.GetType().Name, operationName);
            var arguments = method.GetParameters().Select(p =>
            {
                object value;
                if (parameters == null || !parameters.TryGetValue(p.Name, out value))
                    throw new ArgumentException("No value for parameter " + p.Name + " of " + operationName + ".");
                return value;
            }).ToArray();
            return method.Invoke(service, arguments);
        }
    }
}
