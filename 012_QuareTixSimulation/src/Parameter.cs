using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.Simulation
{
   /// <summary>
   /// Base class for all input parameters.
   /// </summary>
   abstract public class Parameter : IParameter
   {
      protected ContextType contextType;

      string _name;

      /// <summary>
      /// Construction registers the parameter in its owner's Parameters list, so creating one is
      /// what makes it visible to GetParameter and SetParameters.
      /// </summary>
      protected Parameter(Component c, string n)
      {
         _name = n;
         //add this to the parameter list of c
         c.Parameters.Add(this);
      }

      protected Parameter(SubComponent c, string n)
      {
         _name = n;
         //add this to the parameter list of c
         c.Parameters.Add(this);
      }

      #region IParameter Members

      /// <summary>
      /// contextType is never set here; it stays null unless a subclass assigns it.
      /// </summary>
      public ContextType Context
      {
         get { return contextType; }
      }

      public string Name
      {
         get { return _name; }
      }

      /// <summary>
      /// The string form is produced by each subclass, and SetValueFromString is expected to accept
      /// the same format.
      /// </summary>
      public string ValueString
      {
         get { return ValueAsString(); }
      }

      public abstract void SetValueFromString(string textValue);
      abstract protected internal string ValueAsString();
      #endregion
   }
}
