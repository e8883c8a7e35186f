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
        	// Any object that implements IEntity with the same key type can compare equal, not
        	// only this class.
        	var entity = obj as IEntity<K>;
        	if (entity == null || Id == null || entity.Id == null)
        	{
        		return false;
        	}
        	
        	// Same-instance check comes after the null guard, so an entity without an Id never
        	// equals itself.
        	if (ReferenceEquals(this, obj)) { return true; }

        	// Two different instances with equal Ids count as the same entity.
        	if (Id.Equals(entity.Id)) { return true; }

        	return base.Equals(obj);
        }
	}
}
