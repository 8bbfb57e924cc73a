/*
 * Collects logged values in a list pre-sized for an expected count, and logs a warning for each
 * value added past that count.
 */
using System.Collections.Generic;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
   public class DataLogger<T> 
   {
      private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<DataLogger<T>>();

      private int _maxSize;

      private List<T> _data;

      public DataLogger(int i)
      {
         _data = new List<T>(i);
         _maxSize = i;

      }

      public List<T> Data
      {
         get { return _data; }
      }

      /// <summary>
      /// The value is kept even past the limit; with a limit of 3, the fourth and each later call
      /// add their value and warn.
      /// </summary>
      public void Log(T v)
      {
         _data.Add(v);
         if (_data.Count > _maxSize)
         {
            _logger.Warn("Data Logger exceeding planned number of log intervals: " + _maxSize + "\n"
                  + "Please increase logInterval parameter and re-run");

         }

      }

   }
}
