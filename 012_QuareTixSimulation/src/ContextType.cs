/*
 * Holds a context's name, unit, bounds and initial value as strings, which subclasses assign
 * through the protected fields.
 */
namespace QuareTix.Simulation
{
   public abstract class ContextType
   {
      protected string name;
      protected string unit;
      protected string minValue;
      protected string maxValue;
      protected string initialValue;

      public string Name
      {
         get { return name; }
      }

      public string Unit
      {
         get { return unit; }
      }

      protected string MinValue
      {
         get { return minValue; }
      }

      protected string MaxValue
      {
         get { return maxValue; }
      }

      public string InitialValue
      {
         get { return initialValue; }
      }

      /// <summary>
      /// Name, unit and initial value start as empty strings; min and max are left null until a
      /// subclass sets them.
      /// </summary>
      protected ContextType()
      {
         name = "";
         unit = "";
         initialValue = "";
      }
   }
}
