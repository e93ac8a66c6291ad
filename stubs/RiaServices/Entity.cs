// Stand-in for the WCF RIA Services client entity and entity sets (no registry serves them): change notifications, validation on set, kept originals.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>Marks a member whose original value goes back to the service with a change.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }

    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4
    }

    public abstract class Entity : INotifyPropertyChanged
    {
        internal EntitySet EntitySet;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>True once a tracked (attached) entity has been edited and not yet submitted.</summary>
        public bool HasChanges { get; private set; }

        /// <summary>The values the entity had before its first edit since loading or the last submit.</summary>
        public Entity OriginalEntity { get; private set; }

        public virtual object GetIdentity()
        {
            return null;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (EntitySet == null) return;
            if ((EntitySet.SupportedOperations & EntitySetOperations.Edit) == 0)
                throw new NotSupportedException(GetType().Name + " entities cannot be edited.");
            if (OriginalEntity == null) OriginalEntity = (Entity)MemberwiseClone();
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            if (EntitySet != null) HasChanges = true;
            RaisePropertyChanged(propertyName);
        }

        /// <summary>Checks the member's validation attributes; a non-editable member may only be set before tracking starts.</summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            var editable = (EditableAttribute)Attribute.GetCustomAttribute(GetType().GetProperty(propertyName), typeof(EditableAttribute));
            if (editable != null && !editable.AllowEdit && (EntitySet != null || !editable.AllowInitialValue))
                throw new InvalidOperationException(propertyName + " is not editable.");
            Validator.ValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName });
        }

        internal void AcceptChanges()
        {
            HasChanges = false;
            OriginalEntity = null;
        }
    }

    public abstract class EntitySet
    {
        internal EntitySet(EntitySetOperations supportedOperations)
        {
            SupportedOperations = supportedOperations;
        }

        public EntitySetOperations SupportedOperations { get; private set; }

        internal abstract IEnumerable<Entity> Tracked { get; }
    }

    /// <summary>The tracked entities of one type; an entity whose identity is already tracked keeps the tracked instance.</summary>
    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly List<TEntity> entities = new List<TEntity>();

        internal EntitySet(EntitySetOperations supportedOperations) : base(supportedOperations)
        {
        }

        internal TEntity Attach(TEntity entity)
        {
            lock (entities)
            {
                var identity = entity.GetIdentity();
                var tracked = identity == null ? null : entities.FirstOrDefault(e => identity.Equals(e.GetIdentity()));
                if (tracked != null) return tracked;
                entity.EntitySet = this;
                entities.Add(entity);
                return entity;
            }
        }

        internal override IEnumerable<Entity> Tracked
        {
            get { lock (entities) return entities.ToArray(); }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            lock (entities) return entities.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> sets = new Dictionary<Type, EntitySet>();

        protected void CreateEntitySet<TEntity>(EntitySetOperations setOperations) where TEntity : Entity
        {
            sets.Add(typeof(TEntity), new EntitySet<TEntity>(setOperations));
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            EntitySet set;
            if (!sets.TryGetValue(typeof(TEntity), out set))
                throw new InvalidOperationException("No entity set for " + typeof(TEntity).Name + ".");
            return (EntitySet<TEntity>)set;
        }

        internal IEnumerable<EntitySet> EntitySets
        {
            get { return sets.Values; }
        }
    }
}

namespace System.ServiceModel.DomainServices.Client.ApplicationServices
{
    // The CRM client files import this namespace but use none of its types.
    internal static class NamespacePlaceholder
    {
    }
}
