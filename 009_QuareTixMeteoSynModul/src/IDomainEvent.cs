namespace QuareTix.MeteoSynModul
{
    /// <summary>An event raised through DomainEvents.</summary>
    public interface IDomainEvent
    {
    }

    /// <summary>A handler, registered in the container, that DomainEvents.Raise calls for each event of type T.</summary>
    public interface Handles<T> where T : IDomainEvent
    {
        void Handle(T args);
    }
}
