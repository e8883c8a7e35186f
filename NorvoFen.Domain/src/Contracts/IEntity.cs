namespace NorvoFen.Domain.Contracts
{
        /// <summary>
    /// The root interface implemeneted by all enties in the system.
    /// </summary>
    public interface IEntity<K>
    {
        /// <summary>
        /// Unique identifier for the entity
        /// </summary>
        K Id { get; set; }
    }
}
