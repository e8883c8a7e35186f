using NorvoFen.Domain.Contracts;

namespace NorvoFen.Domain.Entities
{
	/// <summary>
	/// The base root implementation of an Entity
	/// </summary>
	/// <typeparam name="K">Type of the unique identifier.</typeparam>
    public abstract class Entity<K> : IEntity<K>
    {
        /// <summary>
        /// The entity's identifier
        /// </summary>
        public virtual K Id { get; set; }

        /// <summary>
        /// Returns if the two entities are the same, by comparing their identifiers.
        /// </summary>
        /// <param name="obj">Object to compare against.</param>
        public override bool Equals(object obj)
        {
        	// The same instance is always equal, even before it has an Id.
        	if (ReferenceEquals(this, obj)) { return true; }

        	// Any object that implements IEntity with the same key type can compare equal, not
        	// only this class. An unset Id (null, or Guid.Empty for a new entity) equals nothing else.
        	var entity = obj as IEntity<K>;
        	if (entity == null || Equals(Id, default(K)) || Equals(entity.Id, default(K)))
        	{
        		return false;
        	}

        	// Two different instances with equal Ids count as the same entity.
        	if (Id.Equals(entity.Id)) { return true; }

        	return base.Equals(obj);
        }

        /// <summary>
        /// Agrees with Equals: entities with the same Id give the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
        	return Equals(Id, default(K)) ? base.GetHashCode() : Id.GetHashCode();
        }
	}
}
