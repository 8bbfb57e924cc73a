using System;
using System.Collections.Generic;
using System.Reflection;

using QuareTix.Simulation.ObjectInterface;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
   /// <summary>
   /// Part factory class.
   /// </summary>
   class ComponentFactory
   {
      private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<ComponentFactory>();

      private Dictionary<string, Type> _components;
      private Dictionary<string, Type> _subComponents;


      #region Public methods

      //method to create instances of parts based on dll filename and name of class in dll
      //Slightly unsafe function since there is no check to see if the types at dll refer to subclasses of
      //Part and since the class constructors are not enforced
      public Component CreateComponent(string name, string type, string dll, SimulationInfo info)
      {
         // Types are stored under their full names, so this lookup only matches when the dll name
         // equals the type's namespace.
         string fullType = dll + "." + type;
         Type t;

         if (!_components.TryGetValue(fullType, out t))
         {

            Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();

            // An assembly that is loaded but whose scan did not register this type ends the run
            // with an exception rather than being loaded again.
            foreach (Assembly loadedAssembly in loadedAssemblies)
            {
               if (loadedAssembly.FullName == dll)
               {
                  throw new SimulationFrameworkException(_logger, "A component of the assembly:"
                                          + loadedAssembly.FullName
                                          + "is already loaded and cannot be loaded with incorrect component type: " + type
                                          + "\nPlease clean your mind and try again");

               }
            }


            Assembly assembly = Assembly.Load(dll);

            _logger.Debug("Loading components from dll: " + dll);

            // Scanning registers every Component and SubComponent subclass in the assembly, so
            // later subcomponent lookups depend on this scan having happened.
            Type[] types = assembly.GetTypes();

            foreach (Type t1 in types)
            {
               if (t1.IsClass == true)
               {
                  if (t1.IsSubclassOf(typeof(Component)))
                  {
                     // Dictionary.Add throws on a duplicate full name, so scanning the same
                     // assembly twice would fail here.
                     _components.Add(t1.FullName, t1);
                  }
                  if (t1.IsSubclassOf(typeof(SubComponent)))
                  {
                     _subComponents.Add(t1.FullName, t1);
                  }
               }
            }

            // The type is only known after the scan; a missing one aborts the simulation.
            if (!_components.TryGetValue(fullType, out t))
            {
               throw new SimulationFrameworkException(_logger, "could not find component type " + fullType
                  + "; aborting simulation");
            }
         }

         // Component types must expose a public (string, SimulationInfo) constructor; otherwise
         // GetConstructor returns null and the Invoke below fails.
         ConstructorInfo constructor = t.GetConstructor(new Type[] { typeof(string), typeof(SimulationInfo) });
         Component p = (Component)constructor.Invoke(new object[] { name, info });
         _logger.Debug("Loaded component type: " + fullType + " with name: " + name);

         return p;
      }


      //method to create instances of parts based on dll filename and name of class in dll
      //Slightly unsafe function since there is no check to see if the types at dll refer to subclasses of
      //Part and since the class constructors are not enforced
      public SubComponent CreateSubComponent(Component parent, string name, string type)
      {

         // A subcomponent is looked up in the parent's namespace, so it must share that namespace
         // and its assembly must already have been scanned by CreateComponent.
         string fullType = parent.GetType().Namespace + "." + type;

         Type t;

         if (!_subComponents.TryGetValue(fullType, out t))
         {
            throw new SimulationFrameworkException(_logger, "could not find subcomponent type " + fullType
               + "; aborting simulation");
         }

         // Subcomponent types must expose a public (Component, string) constructor.
         ConstructorInfo constructor = t.GetConstructor(new Type[] { typeof(Component), typeof(string) });
         SubComponent sp = (SubComponent)constructor.Invoke(new object[] { parent, name });
         _logger.Debug("Loaded subcomponent type: " + fullType + " with name: " + name);

         return sp;
      }
      #endregion

      #region Private members and singleton business

      internal static ComponentFactory Instance
      {
         get { return _instance; }
      }


      public ComponentFactory()
      {
         _components = new Dictionary<string, Type>();
         _subComponents = new Dictionary<string, Type>();
      }


      private static readonly ComponentFactory _instance = new ComponentFactory();

      #endregion
   }
}
