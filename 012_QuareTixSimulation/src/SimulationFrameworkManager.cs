using System;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using QuareTix.Common.Logger;
using QuareTix.Simulation.ObjectInterface;
using QuareTix.Simulation.xmlInterface;

namespace QuareTix.Simulation
{
    /// <summary>
    /// Manages the interface between Simulator and non .Net programs 
    /// e.g. Simulink
    /// </summary>
    public class SimulationFrameworkManager
    {
        private static readonly IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<SimulationFrameworkManager>();

        /// <summary>
        /// Last progress value reported, in per mille; reset on each start so progress is reported
        /// again from zero.
        /// </summary>
        int lastPercentageSend = 0;

        /// <summary>
        /// Represents the plant of the simulator (only needed in class SimulationFrameworkManager)
        /// </summary>
        Plant modelPlant;

        /// <summary>
        /// Controls the simulation process
        /// </summary>
        SimulationController controler;

        /// <summary>
        /// Represents onSimStep of Controler.
        /// </summary>
        public StepDelegate OnSimStep = DoNothingStep;

        /// <summary>
        /// Order delegate for pausing the simulation.
        /// </summary>
        public ChangeDelegate setPause;

        /// <summary>
        /// Order delegate for stopping the simulation.
        /// </summary>
        public ChangeDelegate setStop;



        /// <summary>
        /// Constructor for Simulation object with default values
        /// </summary>
        public SimulationFrameworkManager()
        {
            // The controller's step callback is routed through doNothing2, which converts
            // simulation time into per mille progress before calling OnSimStep.
            controler = new SimulationController();
            controler.OnSimStep = doNothing2;
            setPause = pauseOrder;
            setStop = stopOrder;
            // A default empty plant keeps the property getters and delegates usable before any
            // system is loaded.
            modelPlant = new Plant(new SimulationInfo(false, false));
        }


        /// <summary>
        /// Returns the modelPlant wothout wrapper
        /// </summary>
        internal Plant InterfacePlant
        {
            get { return modelPlant; }
        }

        #region Functions
        /// <summary>
        /// Returns ComponentsInfo as a dictionary to be used in Simulink via .Net interface and the Marshal wrapper
        /// </summary>
        public static Dictionary<string, IComponent> ComponentsInfo(Assembly thisAssembly)
        {
            List<Component> comps = new List<Component>();
            Dictionary<string, IComponent> infos = new Dictionary<string, IComponent>();

            comps.Clear();
            infos.Clear();

            SimulationInfo timeInfo = new SimulationInfo(false, false);
            Component comp = new GetComponentsInfoComponent("GetComponentInfo", timeInfo);

            string typeName;
            List<ISubComponent> subComps = new List<ISubComponent>();

            foreach (Type t in thisAssembly.GetTypes())
            {
                // Only direct subclasses are matched; types deriving through an intermediate class
                // are not listed.
                if (t.BaseType == typeof(Component))
                {
                    typeName = t.Name;
                    ConstructorInfo newComponentInfos = t.GetConstructor(new Type[2] { typeof(string), typeof(SimulationInfo) });
                    Component newCompObject = (Component)newComponentInfos.Invoke(new object[2] { typeName, timeInfo });

                    comps.Add(newCompObject);

                }
                if (t.BaseType == typeof(SubComponent))
                {
                    typeName = t.Name;
                    ConstructorInfo newSubcomponentInfos = t.GetConstructor(new Type[2] { typeof(Component), typeof(string) });
                    // Sub-components are created with the placeholder component as parent, so they
                    // gather in comp's sub-component list used below.
                    SubComponent newSubcomponent = (SubComponent)newSubcomponentInfos.Invoke(new object[2] { comp, typeName });

                    subComps.Add(newSubcomponent);

                }
            }

            foreach (Component component in comps)
            {
                // Each sub-component is attached to every component type listed in its
                // TypesOfComponentThatUseThisClass.
                foreach (SubComponent subComponent in comp.SubComponents)
                {
                    if (subComponent.TypesOfComponentThatUseThisClass.Contains(component.GetType()))
                    {
                        component.SubComponents.Add(subComponent);
                    }
                }
            }

            foreach (Component component in comps)
            {
                // Keys are the type names, so two component types with the same simple name make
                // Dictionary.Add throw.
                infos.Add(component.Name, component);
            }

            return infos;
        }


        /// <summary>
        /// Loads an XML input version of the modeled Plant and converts it into the simulation plant
        /// </summary>
        /// <param name="plant">XML representation of the plant</param>
        public void LoadSystem(XmlDocument plant)
        {
            XMLConverter converter = new XMLConverter();
            try
            {
                modelPlant = converter.XML2Plant(plant);
            }
            catch (Exception e)
            {
                string mes = GeneralExceptionTexts.SystemLoadError;
                logger.Fatal(e.Message);

                // ExceptionHandling decides per exception type whether callers see the generic
                // load message or the original exception.
                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(mes);
                }
                // Rethrowing with "throw e" resets the stack trace of the original exception.
                throw e;
            }
        }



        /// <summary>
        /// Loads an interface version of the modeled Plant and converts it into the simulation plant
        /// </summary>
        /// <param name="plant">model representation of the plant</param>
        /// <param name="simInfos">simulation infos of the plant</param>
        public void LoadSystem(IPlant plant, ISimulationInfos simInfos)
        {
            InterfaceConverter converter = new InterfaceConverter();
            try
            {
                modelPlant = converter.Interface2SimulationPlant(plant, simInfos);
            }
            catch (Exception e)
            {
                string mes = GeneralExceptionTexts.SystemLoadError;
                logger.Fatal(e.Message);

                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(mes);
                }
                throw e;
            }
        }



        /// <summary>
        /// Sets logging in modeled Plant
        /// </summary>
        public void SetLogging(string componentName, string logName)
        {
            // A state variable takes precedence over a port of the same name.
            Component selectedComponent = modelPlant.GetComponent(componentName);

            // Searches for a State Variable with the name logName .
            StateVariable log = selectedComponent.TryToGetStateVariable(logName);

            if (log != null)
            {
                log.LogThis = true;
            }
            else
            {
                Port point = selectedComponent.TryToGetPort(logName);
                if (point != null)
                {
                    point.LogThis = true;
                }
                else
                {
                    throw new SimulationFrameworkException(logger, "Attempted to specify logging on an unknown State Variable:" + logName +
                                                                    " for Component " + componentName + ".");
                }
            }
        }



        /// <summary>
        /// Sets a parameter in a component
        /// </summary>
        internal void ChangeParameter(string componentName, string parameterName, string value)
        {
            Component selectedComponent = modelPlant.GetComponent(componentName);
            Parameter par = selectedComponent.GetParameter(parameterName);

            par.SetValueFromString(value);
        }


        /// <summary>
        /// Converts the modeled Plant into an XML structure.
        /// </summary>
        /// <returns>Plant as XML Document</returns>
        public XmlDocument GetXML()
        {
            XMLConverter converter = new XMLConverter();
            try
            {
                return converter.Plant2XML(modelPlant);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message);

                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(GeneralExceptionTexts.SystemXMLOutErrorReplace);
                }
                throw e;
            }
        }



        /// <summary>
        /// Returns the information stored in plants LogData
        /// </summary>
        public List<object[]> ReturnResults()
        {
            List<object[]> results = new List<object[]>();
            try
            {
                results.AddRange(modelPlant.Info.ReturnTimeDataAsArray());

                results.AddRange(modelPlant.ReturnResultsAsArrayList());
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message);

                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(GeneralExceptionTexts.SystemResultsOutErrorReplace);
                }
                throw e;
            }
            return results;
        }


        /// <summary>
        /// Returns the LogData of states and port variables from component componentName. 
        /// </summary>
        /// <typeparam name="T">Datatype of the result values</typeparam>
        /// <param name="componentName">Name of the calling component</param>
        /// <param name="resultName">Name of the logging variable</param>
        /// <param name="values">Array containing the result Values</param>
        /// <param name="unitName">Unit of the values</param>
        public void ReturnResult<T>(string componentName, string resultName, ref T[] values, ref string unitName)
        {
            var xValues = modelPlant.ReturnResultsAsArray(componentName, resultName, out unitName);

            // The first element of the returned array is skipped, so a result array of length n
            // yields n - 1 values; an empty array makes the length -1 and the allocation throws.
            values = new T[xValues.Length - 1];

            try
            {
                for (int i = 1; i < xValues.Length; i++)
                {
                    // Each value is converted with Convert.ChangeType, so T must be a type the
                    // values can be converted to, e.g. double.
                    values[i - 1] = (T)Convert.ChangeType(xValues[i], typeof(T));
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message);

                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(e.Message);
                }
                throw e;
            }
        }


        /// <summary>
        /// Returns the timestamps of simulation as doubleArray
        /// </summary>
        /// <param name="time">Array containing the time stamps</param>
        public void ReturnResultTime(ref double[] time)
        {
            time = modelPlant.Info.ReturnTimeDataAsDoubleArray();

        }


        /// <summary>
        /// Initiates the simulation of the plant in the model.
        /// </summary>
        public void StartSimulation()
        {
            // Pause and stop flags are cleared so a run stopped earlier can be started again.
            modelPlant.Info.Pause = false;
            modelPlant.Info.Stop = false;
            lastPercentageSend = 0;
            try
            {
                controler.Simulate(modelPlant);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message);

                if (ExceptionHandling.Wrap(e.GetType()))
                {
                    throw new Exception(GeneralExceptionTexts.SimulationErrorReplace + " " + e.Message);
                }
                throw e;
            }

            // The returned time data is discarded.
            modelPlant.Info.ReturnTimeDataAsDoubleArray();
        }


        /// <summary>
        /// Order delegate fro pausing the simulation.
        /// </summary>
        /// <param name="pause">True for paused, false for not  paused.</param>
        private void pauseOrder(bool pause)
        {
            modelPlant.Info.Pause = pause;
        }


        /// <summary>
        /// Order delegate for stopping the simulation.
        /// </summary>
        /// <param name="stop">True for stopping, false for not stopping.</param>
        private void stopOrder(bool stop)
        {
            modelPlant.Info.Stop = stop;
        }


        #endregion


        #region Properties

        /// <summary>
        /// Returns the simulation length in seconds between starttime and endtime
        /// </summary>
        public int SimulationLength
        {
            // Rounded up, e.g. start 0 and stop 86400.5 gives 86401.
            get { return (int)Math.Ceiling((modelPlant.Info.StopTime - modelPlant.Info.StartTime)); }
        }


        /// <summary>
        /// Returns the logging interval length
        /// </summary>
        public int SimulationStepLength
        {
            get { return (int)Math.Ceiling((double)(modelPlant.Info.LogInterval)); }
        }



        /// <summary>
        /// Returns the end of the simulation time span as string
        /// </summary>
        public string SimulationTimeTplus1
        {
            get { return (modelPlant.Info.Bis); }
        }

        #endregion


        #region Auxiliary functions and variables

        
        /// <summary>
        /// Converts a string containing a XML structure into a byte array
        /// </summary>
        /// <param name="xml">The XML structure as String</param>
        private byte[] ConvertStringToByteArray(string xml)
        {
            // Our Special Characters are escaped using &#...; notation for Unicode conversion
            // to avoid misinterpretation on the Unicode /UTF-8 decoding we need to use a 8 Bit encoding. 
            // e.g. HTML ISO Western European
            Encoding encoding = Encoding.GetEncoding("iso-8859-1");
            // ISO_8859-1
            return (encoding.GetBytes(xml));
        }

        /// <summary>
        /// Do nothing delegate for the OnSimStep method (static)
        /// </summary>
        /// <param name="percentage">The simulation progress in per mille</param>
        /// <param name="newDay">The current simulation day</param>
        private static void DoNothingStep(int percentage, string newDay) { }

        /// <summary>
        /// Simulation step delegate that reports the progress via OnSimStep (non static)
        /// </summary>
        private void doNothing2()
        {
            SimulationInfo c = modelPlant.Info;
            // Progress in per mille: time 4320 in a span of 0 to 86400 gives 4320 * 1000 / 86400 =
            // 50. Equal start and stop times divide by zero.
            int x = (int)Math.Floor(((c.SimulationTime - c.StartTime) * 1000) / (c.StopTime - c.StartTime));
            // The callback only fires when the per mille value increases, so at most about 1000
            // reports per run.
            if (x > lastPercentageSend)
            {
                string day = c.DayOfSimulation(c.SimulationTime - c.StartTime).ToString();
                OnSimStep(x, day);
                lastPercentageSend = x;
            }
        }

        #endregion

        /// <summary>
        /// Placeholder component used as parent for subcomponents while collecting component infos
        /// </summary>
        private class GetComponentsInfoComponent : Component
        {
            /// <summary>
            /// Used only as a parent for sub-components while collecting type infos; it is never
            /// simulated.
            /// </summary>
            public GetComponentsInfoComponent(string name, SimulationInfo info)
                : base(name, info)
            {
            }

            protected internal override SimulationStatus SimulateTimeStep(ref double? timeStep, ref double? nextTime)
            {
                // Always reports Waiting.
                return SimulationStatus.Waiting;
            }
        }
    }
}
