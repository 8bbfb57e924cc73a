/*
 * Describes a database record with a Guid key, nullable availability and user-defined flags,
 * creation and update timestamps, and a name.
 */
using System;
using System.ServiceModel;

namespace QuareTix.Contracts.DBInterfaces
{
    public interface IAlsavexDbEntry
    {
        Guid ID { get; set; }
        bool? IsAvailable { get; set; }
        bool? IsUserDefined { get; set; }
        DateTime CreatedAt { get; set; }
        DateTime UpdatedAt { get; set; }
        string Name { get; set; }
    }
}
