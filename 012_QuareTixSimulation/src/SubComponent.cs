/*
 * Base for subcomponents that belong to a parent Component: construction registers the instance in
 * the parent's SubComponents list. Parameters, state variables and ports are kept in lists that
 * get filled later; Parameter's constructor adds itself through Parameters. Lookups by name scan
 * these lists and throw SimulationFrameworkException when nothing matches. SetParameters copies
 * string values onto the matching own parameters, and the interface properties expose the lists as
 * fresh copies typed to their interfaces.
 */
using System;
using System.Collections.Generic;
using QuareTix.Simulation.ObjectInterface;

namespace QuareTix.Simulation
{
   /// <summary>
   /// Base class: subcomponent, e.g. AeroROSModel
   /// </summary>
   public abstract class SubComponent : ISubComponent
   {

      protected Component component;
      protected string name;

      protected List<Parameter> parameters;
      protected List<StateVariable> stateVariables;
      protected List<Port> ports;

      /// <summary>
      /// Starts empty; subclasses may replace it through the protected setter.
      /// </summary>
      private List<Type> _TypesOfComponentThatUseThisClass = new List<Type>();
      public List<Type> TypesOfComponentThatUseThisClass
      {
         get { return _TypesOfComponentThatUseThisClass; }
         protected set { _TypesOfComponentThatUseThisClass = value; }
      }

      /// <summary>
      /// parent must not be null; the lists are created before the instance is added to parent, so
      /// it is complete once registered.
      /// </summary>
      protected SubComponent(Component parent, string name)
      {
         component = parent;
         this.name = name;
         this.parameters = new List<Parameter>();
         this.stateVariables = new List<StateVariable>();
         this.ports = new List<Port>();
         parent.SubComponents.Add(this);
      }

      public string ParentName
      {
         get { return component.Name; }
      }

      #region lists

      public List<Parameter> Parameters
      {
         get { return parameters; }
      }

      public List<StateVariable> StateVariables
      {
         get { return stateVariables; }
      }

      public List<Port> Ports
      {
         get { return ports; }
      }

      /// <summary>
      /// Has no list of its own: it returns the parent's iteration ports, so both share the same
      /// list.
      /// </summary>
      public List<IIterationPort> IterationPorts
      {
         get { return component.IterationPorts; }
      }
      #endregion

      #region public methods

      /// <summary>
      /// Each incoming parameter is matched by name, and its ValueString is parsed by the matching
      /// parameter; an unknown name throws and stops the loop, leaving the earlier ones already
      /// set.
      /// </summary>
      public void SetParameters(List<IParameter> partParameters)
      {
         foreach (IParameter p in partParameters)
         {
            Parameter parameter = GetParameter(p.Name);
            parameter.SetValueFromString(p.ValueString);
         }
      }

      /// <summary>
      /// Get a parameter object by name.
      /// </summary>
      protected internal Parameter GetParameter(string name)
      {
         //get parameter from name
         Parameter parameter;

         // Linear search; with duplicate names the first one added wins.
         foreach (Parameter p in this.Parameters)
         {
            if (p.Name == name)
            {
               parameter = p;

               return (parameter);
            }
         }


         throw new SimulationFrameworkException("parameter " + name + " not found in " + this.Name);
      }

      protected internal StateVariable GetStateVariable(string name)
      {
         //get state variable from name

         foreach (StateVariable sv in this.stateVariables)
         {
            if (sv.Name == name)
            {
               return (sv);
            }
         }

         throw new SimulationFrameworkException("state variable " + name + " not found in " + this.Name);
      }


      protected internal Port GetPort(string name)
      {
         //get port from name

         foreach (Port p in this.ports)
         {
            if (p.Name == name)
            {
               return (p);
            }
         }

         throw new SimulationFrameworkException("port " + name + " not found in " + this.Name);
      }
      #region ISubComponent Members

      public string Name
      {
         get { return name; }
      }

      public string Type
      {
         // Runtime class name without namespace, so each subclass reports its own name.
         get { return (this.GetType().Name); }
      }

      /// <summary>
      /// Builds a new list on every call; adding to or removing from it leaves the subcomponent's
      /// own list unchanged, though the items are the same objects.
      /// </summary>
      public List<IParameter> ParameterInterfaces
      {
         get
         {
            List<IParameter> list = new List<IParameter>();

            foreach (Parameter p in parameters)
            {
               list.Add(p);
            }
            return (list);
         }
      }

      public List<IStateVariable> StateVariableInterfaces
      {
         get
         {
            List<IStateVariable> list = new List<IStateVariable>();

            foreach (StateVariable sv in stateVariables)
            {
               list.Add(sv);
            }
            return (list);
         }
      }
      public List<IPort> PortInterfaces
      {
         get
         {
            List<IPort> list = new List<IPort>();

            foreach (Port p in ports)
            {
               list.Add(p);
            }
            return (list);
         }
      }
      #endregion

      #endregion
   }
}
