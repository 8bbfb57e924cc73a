/*
 * Filters a location list down to those whose State matches the given state, ignoring case; if
 * nothing matches, the list instead holds every input location.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public class CitiesForState : List<ILocation>
    {
        public CitiesForState(List<ILocation> cities, string state)
        {
            string toFind = state.ToUpper();
            foreach (ILocation next in cities)
            {
                if(next.State != null && next.State.ToUpper().Equals(toFind))
                    Add(next);
            }

            if (Count == 0) 
                AddRange(cities);
        }
    }   
}
