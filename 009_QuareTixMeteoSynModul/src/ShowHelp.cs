/*
 * Three domain events, each carrying one string: two carry a help id, one carries free text
 * content.
 */
namespace QuareTix.MeteoSynModul
{
    public class ShowHelpId : IDomainEvent
    {
        public string Id { get; set; }
    }

    public class SetHelpId : IDomainEvent
    {
        public string Id { get; set; }
    }

    public class DomainMessage : IDomainEvent
    {
        public string Content { get; set; }
    }
}
