/*
 * Describes a tariff record keyed by Guid, tied to a Country and a State, with nullable
 * user-defined and availability flags.
 */
using System;
using System.ServiceModel;
using QuareTix.Contracts.Model;

namespace QuareTix.Contracts.DBInterfaces
{
    public interface ITariff
    {
        Guid ID { get; set; }
        Country Country { get; set; }
        State State { get; set; }
        bool? IsUserDefined { get; set; }
        bool? IsAvailable { get; set; }
    }
}
