/*
 * Builds a simulation Plant from interface objects. Interface2SimulationPlant first turns the
 * interface simulation infos into a SimulationInfo with its TimeControler. It then creates the
 * plant around those infos, adds every component and adds the connections last. The order matters
 * because components are created with the plant's Info and connections look up their components by
 * name in the new plant. The plant under construction and its infos live in fields, so each call
 * replaces what the previous call built.
 */
using System;
using System.Collections.Generic;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation.ObjectInterface
{
    /// <summary>
    /// Converter that converts Interface Classes to simulation Classes
    /// </summary>
    internal class InterfaceConverter
    {
        /// <summary>
        /// Simulation infos of the new plant
        /// </summary>
        private SimulationInfo newPlantsSimInfos;
        /// <summary>
        /// Output Plant element
        /// </summary>
        private Plant newPlant;


        #region Interface2Sim
        //   Plant  --------------------------------------------

        /// <summary>
        /// Converts an Plant element in an Plant Interface 
        /// and add's TimeControler and Connections 
        /// </summary>
        /// <param name="businessPlant">Element in Interface</param>
        /// <param name="simulationInfos">Simulation infos of the interface</param>
        /// <returns>The simulation plant</returns>
        public Plant Interface2SimulationPlant(IPlant businessPlant, ISimulationInfos simulationInfos)
        {
            // Must run before the plant is created, since the Plant constructor takes the infos
            // this method fills in.
            newPlant2SimInfos(simulationInfos);
            newPlant = new Plant(newPlantsSimInfos);

            // Components go in before connections, because addNewPlantsConnections resolves each
            // port through newPlant.GetComponent.
            addNewPlantsComponents(businessPlant.ComponentInterfaces);
            addNewPlantsConnections(businessPlant.ConnectionInterfaces);

            return newPlant;
        }



        /// <summary>
        /// Generates new SimInfos from interface infos
        /// </summary>
        private void newPlant2SimInfos(ISimulationInfos c)
        {
            string pause;
            string stop;

            bool p = false;
            bool s = false;

            // A missing Pause or Stop option leaves its flag false. A present value is parsed by
            // Convert.ToBoolean, which accepts true or false in any letter case and throws
            // FormatException for any other text.
            if (c.Options.TryGetValue("Pause", out pause))
            {
                p = Convert.ToBoolean(pause, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            if (c.Options.TryGetValue("Stop", out stop))
            {
                s = Convert.ToBoolean(stop, System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            // The constructor takes the stop flag first and the pause flag second.
            newPlantsSimInfos = new SimulationInfo(s, p);

            // A given minimal time step is unwrapped and passed on to the TimeControler; without
            // one, the three-argument constructor is used.
            if (c.minimalTimeStep != null)
            {
                TimeControler i = new TimeControler(c.startTime, c.stopTime, c.logInterval, (double)(c.minimalTimeStep));
                newPlantsSimInfos.SetTimeControler(i);
            }
            else
            {
                TimeControler i = new TimeControler(c.startTime, c.stopTime, c.logInterval);
                newPlantsSimInfos.SetTimeControler(i);
            }
        }


        /// <summary>
        /// Generates new Components from interface components and add them to the newPlant Component
        /// </summary>
        private void addNewPlantsComponents(List<IComponent> newPlantsComponents)
        {
            Component newComponent;
            Parameter parameter;
            StateVariable stateVariable;
            SubComponent subComponent;
            StateVariable subComponentStateVariable;
            // Each interface component becomes a factory-made component, created with the plant's
            // Info and added to the plant before its parameters, state variables and ports are set
            // by name.
            foreach (IComponent c in newPlantsComponents)
            {
                newComponent = ComponentFactory.Instance.CreateComponent(c.Name, c.Type, c.Library, this.newPlant.Info);
                this.newPlant.AddComponent(newComponent);
                foreach (IParameter item in c.ParameterInterfaces)
                {
                    parameter = newComponent.GetParameter(item.Name);
                    // Parameter values arrive as text and are parsed by the parameter itself.
                    parameter.SetValueFromString(item.ValueString);
                }
                foreach (IStateVariable item in c.StateVariableInterfaces)
                {
                    stateVariable = newComponent.GetStateVariable(item.Name);
                    // A null initial value keeps the state variable's existing start value, while
                    // the logging flag is copied in either case.
                    if (item.InitialValueString != null)
                    {
                        stateVariable.SetInitalValueFromString(item.InitialValueString);
                    }
                    stateVariable.LogThis = item.Logging;
                }
                foreach (IPort port in c.PortInterfaces)
                {
                    newComponent.GetPort(port.Name).LogThis = port.Logging;
                }
                // Parts are created through the factory with the new component as parent. Unlike
                // the component's own lists, a part's parameter, state variable and port lists may
                // be null, and a null list is then skipped.
                foreach (ISubComponent item in c.PartInterfaces)
                {
                    subComponent = ComponentFactory.Instance.CreateSubComponent(newComponent, item.Name, item.Type);
                    if (item.ParameterInterfaces != null)
                    {
                        foreach (IParameter i in item.ParameterInterfaces)
                        {
                            subComponent.GetParameter(i.Name).SetValueFromString(i.ValueString);
                        }
                    }
                    if (item.StateVariableInterfaces != null)
                    {
                        foreach (IStateVariable i in item.StateVariableInterfaces)
                        {
                            subComponentStateVariable = subComponent.GetStateVariable(i.Name);
                            if (i.InitialValueString != null)
                            {
                                subComponentStateVariable.SetInitalValueFromString(i.InitialValueString);
                            }
                            subComponentStateVariable.LogThis = i.Logging;
                        }
                    }
                    if (item.PortInterfaces != null)
                    {
                        foreach (IPort i in item.PortInterfaces)
                        {
                            subComponent.GetPort(i.Name).LogThis = i.Logging;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Generates Connections from interface connections and adds them to the newPlant.
        /// </summary>
        private void addNewPlantsConnections(List<IConnection> newPlantsConnections)
        {
            Component newComponent;
            Port newPort;
            Connection newConnection;
            int i;
            string newName;
            // Each interface connection pairs c.Ports with c.Components by position: the port at
            // index k belongs to the component at index k.
            foreach (IConnection c in newPlantsConnections)
            {
                newConnection = null;
                i = 0;
                foreach (string componentPort in c.Ports)
                {                    
                    // i advances in step with the loop over c.Ports, so indexing past the end of
                    // c.Components throws.
                    newComponent = this.newPlant.GetComponent(c.Components[i]);
                    newPort = newComponent.GetPort(componentPort);
                    // The first port creates the connection, and every later port joins it through
                    // SetConnection and appends its full name. For example, a connection named N
                    // that gains port Out of component Pump becomes "N--Pump.Port.Out".
                    if (newConnection == null)
                    {
                        newConnection = newPort.MakeConnection();
                    }
                    else                    
                    {
                        newPort.SetConnection(newConnection);
                        newName = newConnection.Name + "--" + newPort.FullName;
                        newConnection.name = newName;
                    }
                    i = i + 1;
                }
                // A textual initial value is applied once, to the shared connection, after all
                // ports are joined.
                if (c.InitialValue != null)
                {
                    newConnection.SetInitalValueFromString(c.InitialValue);
                }
                this.newPlant.AddConnection(newConnection);
            }
        }
        #endregion
    }
}
