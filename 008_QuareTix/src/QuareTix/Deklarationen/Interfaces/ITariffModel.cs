/*
 * Contract for a model holding its tariff components as a replaceable list.
 */
using System.Collections.Generic;
using QuareTix.Contracts.Model;

namespace QuareTix.Deklarationen.Interfaces
{
    public interface ITariffModel
    {
        List<Tariff> Components { get; set; }
    }
}
