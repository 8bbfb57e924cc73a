using System;
using System.Collections.Generic;
using System.Text;
using QuareTix.Common.Logger;

namespace QuareTix.Simulation
{
    /// <summary>
    /// This class can be used to perform a simulation by separate steps.
    /// </summary>
    internal class SimulationController
    {
        /// <summary>
        /// Logger.
        /// </summary>
        static readonly IAlsavexLogger sLogger = AlsavexLoggingConfiguration.GetLogger<SimulationController>();

        /// <summary>
        /// Plant object that is simulated.
        /// </summary>
        private Plant cPlant;

        /// <summary>
        /// Event that is raised after each simulation step.
        /// </summary>
        internal SimStepDelegate OnSimStep;

        #region private properties

        /// <summary>
        /// Controls the simulation time and time steps.
        /// </summary>
        private TimeControler cTimeControler;

        /// <summary>
        /// Modified time step regarding to events.
        /// </summary>
        private Double? cModifiedStepSize;

        /// <summary>
        /// Unused step size from last simulation step.
        /// </summary>
        private Double? cRemStepSize;

        /// <summary>
        /// Unused step size in components during a step process.
        /// </summary>
        private Double? cTempRemStepSize;

        /// <summary>
        /// Maxmimum number of iterations.
        /// </summary>
        private int cIterationLimit;

        /// <summary>
        /// Indicates whether a simulation has to be stopped.
        /// </summary>
        private Boolean cStopSimulation;

        #endregion private properties

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public SimulationController()
        {
            // init events
            OnSimStep = delegate { };

            // init variables
            cModifiedStepSize = null;
            cTempRemStepSize = null;
            cRemStepSize = null;
            cIterationLimit = 10;
        }

        /// <summary>
        /// Simulate a plant.
        /// </summary>
        /// <param name="p">Plant to simulate.</param>
        public void Simulate(Plant p)
        {
            // Reinitialises the time controller and every connection and component, so each call
            // starts a fresh run on the given plant.
            cPlant = p;

            // reset variables
            cStopSimulation = false;

            // init time controler
            cTimeControler = p.Info.timeInfos;
            cTimeControler.Initialise();

            // init connections and components
            foreach (Connection c in cPlant.Connections)
            {
                c.Initialise();
            }
            foreach (Component co in cPlant.Components)
            {
                co.Initialise();
            }

            sLogger.Debug("Step simulation is running");

            bool tryAgain;
            do 
            {
                tryAgain = false;

                // Clears the states saved in the previous step and records a fresh state, so that
                // Reset(0) in the retry loop returns to the start of this step.
                foreach (Component co in cPlant.Components)
                {
                    co.ForgetState();
                    co.RememberState();
                }

                // simulate one time step
                tryAgain = SimulateTimeStepFixedPointIteration();

                // check for stop flag
                if (cStopSimulation)
                {
                    // A component ended the run. The current state is logged once more so the
                    // results reach the point where the run halted.
                    p.Info.SimulationStoppedByComponent = true;
                    LogData();
                    return;
                }

                // A component asked for a smaller step. The same time step is repeated with the
                // reduced size until no component asks again. The time is not advanced in between.
                while (tryAgain) 
                {
                    // reset remaining step size
                    cRemStepSize = null;
                    // A component asked for a specific step size. The current log interval is kept
                    // in cRemStepSize so the next RaiseStepSize(double) call can restore it.
                    // Without a requested size, the time controller shrinks the step by its own
                    // rule.
                    if (cModifiedStepSize != null)
                    {
                        // store old step size
                        cRemStepSize = cTimeControler.LogInterval;

                        // reduce current step size
                        Double timeStep = (Double) cModifiedStepSize;
                        cTimeControler.ReduceStepSize(timeStep);

                        // reset reduced time step
                        cModifiedStepSize = null;
                    }
                    else 
                    {
                        // reduce current step size
                        cTimeControler.ReduceStepSize();					
                    }

                    // Before the retry, every connection and component is rolled back. Otherwise
                    // the retry would start from values computed with the rejected step size.
                    // Components go back to state 0, the state that RememberState returned just
                    // before the step began.
                    foreach (Connection co in cPlant.Connections)
                    {
                        co.EmptyValue();
                        co.Reset();
                    }

                    // reset the components
                    foreach (Component co in cPlant.Components)
                    {
                        co.Reset(0);
                    }

                    // simulate the project again wirth a reduced time step
                    tryAgain = SimulateTimeStepFixedPointIteration();
                }

                // check for stop flag
                if (cStopSimulation)
                {
                    p.Info.SimulationStoppedByComponent = true;
                    LogData();
                    return;
                }

                // check if all connections contain a new value
                foreach (Connection co in cPlant.Connections)
                {
                    // Every connection must have been written during the step. One left unwritten
                    // means some component never produced its output, so the step cannot be
                    // accepted.
                    if (!co.NewValueAvailable)
                    {
                        throw new SimulationWarning(sLogger, "Connection " + co.Name + " does not contain a new value at time " + cTimeControler.Time + ". This indicates wrong characteristics of a component");
                    }
                    co.PrepareForNextStep();
                }

                // add one time step to the time
                cTimeControler.TimePlusOneTimeStep();

                // log time step
                if (cPlant.Info.LogAllTimes)
                {
                    // Data is logged on every step, and the pause and stop checks run after each
                    // one.
                    LogData();
                    // suspend simulation
                    if (OnSimulationStep())
                    {
                        return;
                    }
                }
                else
                {
                    // Logs taken at the start time are cleared. After that, data is logged only
                    // when the elapsed time is an exact multiple of LogInterval, or at the stop
                    // time. Example: start 0, interval 900, so logs happen at 900, 1800 and so on.
                    // Because the floating point modulo must be exactly zero, step sizes that do
                    // not divide the interval evenly skip those log points.
                    if (cTimeControler.Time == cTimeControler.StartTime)
                    {
                        cTimeControler.ClearLoggings();
                    }

                    if (cTimeControler.Time > cTimeControler.StartTime)
                    {
                        if (((cTimeControler.Time - cTimeControler.StartTime) % cTimeControler.LogInterval == 0) || (cTimeControler.Time >= cTimeControler.StopTime))
                        {
                            LogData();
                        }
                    }
                    // suspend simulation
                    if (OnSimulationStep())
                    {
                        return;
                    }
                }

                // increase step size				
                if (cRemStepSize == null)
                {
                    cTimeControler.RaiseStepSize(out cRemStepSize);					
                }
                else
                {
                    // remember new step size
                    Double timeStep = (Double) cRemStepSize;
                    cTimeControler.RaiseStepSize(timeStep);

                    // reset rem step size
                    cRemStepSize = null;
                }

            } while (cTimeControler.Time < cTimeControler.StopTime);

            sLogger.Debug("Step simulation ends");
        }

        /// <summary>
        /// On simulation step.
        /// </summary>
        /// <returns>Return value indicating whether the simulation should be stopped</returns>
        private Boolean OnSimulationStep()
        {
            // This busy-waits in one-second sleeps while paused. Setting Stop also ends the wait,
            // so a paused run can still be stopped.
            while (cPlant.Info.Pause && !cPlant.Info.Stop)
            {
                // sleep required by multi threaded simulation?
                System.Threading.Thread.Sleep(1000);
            }

            OnSimStep();

            return cPlant.Info.Stop;
        }

        /// <summary>
        /// Log data.
        /// </summary>
        private void LogData()
        {
            foreach (Component c in cPlant.Components)
            {
                c.Logging();
            }

            // log time
            cTimeControler.Logging();
        }

        /// <summary>
        /// Simulate a time step in a fixed point iteration manner.
        /// </summary>
        /// <returns>Success if true otherwise false.</returns>
        /// <remarks>After simulation the focus condition needs to be checked.</remarks>
        private bool SimulateTimeStepFixedPointIteration()
        {
            // Returns true when a component requested a step reduction that the controller can
            // still make. The caller then retries the step. It returns false once all components
            // succeed, or when a component stops the run.
            bool iterate = false;

            // list of simulated components that returns a success status
            List<Component> simSuccessComponents = new List<Component>();
            List<Component> simNotSimComponents = new List<Component>();

            while (simSuccessComponents.Count < cPlant.Components.Count && cStopSimulation == false)
            {
                bool simSuccess = true;

                // limit the number of simulation runs
                int maxSimulationRuns = cPlant.Components.Count * 50;
                int simulationRuns = 0;

                // try to simulate list of components
                while (simSuccess && simulationRuns < maxSimulationRuns)
                {
                    simSuccess = Simulation(cPlant.Components, 
                                            ref simSuccessComponents, 
                                            ref simNotSimComponents, 
                                            ref iterate);
                    simulationRuns++;

                    if (iterate)
                    {
                        // ok try again with reduced time step
                        return true;
                    }
                    if (cStopSimulation)
                    {
                        // stop simulation
                        return false;
                    }
                }

                // check if the maximum number of simulation runs was reached
                if (simulationRuns == maxSimulationRuns)
                {
                    StringBuilder runsMessage = new StringBuilder();
                    runsMessage.Append("Maximum number of simulation runs (" + maxSimulationRuns + ") reached at time " + cTimeControler.Time
                        + " and step size " + cTimeControler.StepSize + ". Components not simulated successfully: ");
                    foreach (Component cmp in cPlant.Components)
                    {
                        if (!simSuccessComponents.Contains(cmp))
                        {
                            runsMessage.Append(cmp.Name.ToString() + " - " + cmp.ToString() + "; ");
                        }
                    }
                    throw new SimulationException(sLogger, runsMessage.ToString());
                }

                // check if there are components left which have no dependency (infinite loop)
                if (simNotSimComponents.Count == 0 && simSuccessComponents.Count < cPlant.Components.Count && cStopSimulation == false)
                {
                    // there is an infinite loop in the dependency of components
                    StringBuilder dependencyMessage = new StringBuilder();
                    dependencyMessage.Append("Check characteristics of components. An infinite dependency exist at time " + cTimeControler.Time + " and step size " + cTimeControler.StepSize
                        + ". Components not simulated successfully: ");
                    foreach (Component cmp in cPlant.Components)
                    {
                        if (!simSuccessComponents.Contains(cmp))
                        {
                            dependencyMessage.Append(cmp.Name.ToString() + " - " + cmp.ToString() + "; ");
                        }
                    }
                    throw new SimulationException(sLogger, dependencyMessage.ToString());
                }

                // check if components return a non success status
                foreach (Component tryComponent in simNotSimComponents)
                {
                    List<Component> cmpToSimInIterationWithoutFirstComponent = new List<Component>();

                    // simulate components in an iteration (first try)
                    // create a list of components used for iteration without fist try component
                    foreach (Component cmp in cPlant.Components)
                    {
                        if (!simSuccessComponents.Contains(cmp) && !simNotSimComponents.Contains(cmp))
                        {
                            cmpToSimInIterationWithoutFirstComponent.Add(cmp);
                        }
                    }

                    // simulate iteration without first component
                    List<Component> enSimSuccessComponents = new List<Component>();

                    iterate = SimulateIteration(tryComponent, cmpToSimInIterationWithoutFirstComponent, out enSimSuccessComponents);

                    // check for iterate
                    if (iterate)
                    {
                        // abort pfix iteration
                        return true;
                    }
                    if (cStopSimulation)
                    {
                        // stop simulation
                        return false;
                    }
                    foreach (Component en in enSimSuccessComponents) 
                    {
                        simSuccessComponents.Add(en);
                    }							
                }

                // remove simulated components from 
                simNotSimComponents.Clear();
            }

            return false;
        }

        /// <summary>
        /// Simulation of components and iteration.
        /// </summary>
        /// <param name="componentsToSimulate">Components to simulate.</param>
        /// <param name="simSuccessComponents">List of components that were simulated successfully.</param>
        /// <param name="simNoSimComponents">List of components that were not simulated successfully.</param>
        /// <param name="iterate">Reference value indicating whether at least one component need to iterate his iteration state.</param>
        /// <returns>Return <c>false</c> or <c>true</c>.</returns>
        private bool Simulation(List<Component> componentsToSimulate, ref List<Component> simSuccessComponents, ref List<Component> simNoSimComponents, ref bool iterate)
        {
            Boolean successSimSuccess = false;

            // simulate all components
            foreach (Component co in componentsToSimulate)
            {
                // Components already solved, or already waiting for an iteration, are skipped.
                // This lets repeated passes retry only the ones whose inputs were not ready.
                if (!simSuccessComponents.Contains(co) && !simNoSimComponents.Contains(co))
                {
                    // set temporary time step size to null
                    cTempRemStepSize = null;
                    SimulationStatus res = co.SimulateTimeStep(ref cModifiedStepSize, ref  cTempRemStepSize);

                    if (cTempRemStepSize != null)
                    {
                        // Keep the smallest remaining step any component reports this step. When
                        // none has been recorded yet, the first reported value is taken. Because
                        // && binds tighter than ||, this reads as (old value set and new one
                        // smaller) or no old value.
                        if (cRemStepSize != null && (Double)cTempRemStepSize < (Double) cRemStepSize || cRemStepSize == null)
                        {
                            cRemStepSize = cTempRemStepSize;
                        }
                    }

                    switch (res)
                    {
                        case SimulationStatus.Success:
                            simSuccessComponents.Add(co);
                            successSimSuccess = true;
                            break;
                        // Step counts as progress, but the component is not added to the solved
                        // list, so it is simulated again in the next pass.
                        case SimulationStatus.Step:
                            successSimSuccess = true;
                            break;
                        case SimulationStatus.RequestTimeStepReductionInStep:
                        case SimulationStatus.RequestTimeStepReduction:
                            sLogger.Debug("Component " + co.Name + " requires a new step size: " + cRemStepSize 
                                + ". Actual Time: " + cTimeControler.Time);

                            // A reduction is only requested when the controller still has a
                            // smaller step. At the minimum step, RequestTimeStepReduction is
                            // accepted as success, while the InStep variant counts only as
                            // progress.
                            if (cTimeControler.CanReduceStepSize)
                            {
                                iterate = true;
                                return false;
                            }
                            else
                            {
                                SimulationWarning sw = new SimulationWarning(sLogger, "Component " + co.Name + " requires a new step size but there are no smaller step sizes left." +
                                                       "Min Step Size: " + cTimeControler.MinStepSize + " Current time: " + cTimeControler.Time +
                                                       " Current step size: " + cTimeControler.StepSize);
                                if (ExceptionHandling.Throw(typeof(SimulationWarning)))
                                {
                                    throw sw;
                                }

                                if (res == SimulationStatus.RequestTimeStepReduction)
                                {
                                    simSuccessComponents.Add(co);
                                    successSimSuccess = true;
                                }
                                else if (res == SimulationStatus.RequestTimeStepReductionInStep)
                                {
                                    successSimSuccess = true;
                                }
                            }
                            break;
                        case SimulationStatus.RequestIteration:
                            // an iteration should be processed
                            simNoSimComponents.Add(co);
                            break;
                        case SimulationStatus.EndIterationProcessAndStep:
                        case SimulationStatus.EndIterationProcessAndSuccess:
                            // end iteration processing
                            new SimulationException(sLogger, "Call to an iteration stop condition (EndIterationProcessAndStep "
                                + "or EndIterationProcessAndSuccess) without an iteration. Errors: " + co.Name
                                + ". Actual Time: " + cTimeControler.Time + ". Actual Step Size: " + cTimeControler.StepSize);
                            break;
                        case SimulationStatus.StopSimulation:
                            // stop simuation because of an server exception in a component
                            cStopSimulation = true;
                            return false;
                    }
                }
            }
            return successSimSuccess;
        }

        /// <summary>
        /// Simulation of an iteration.
        /// </summary>
        /// <param name="iteratingComponent">Iterating components.</param>
        /// <param name="componentsToSimulateInIteration">Components of iteration.</param>
        /// <param name="componentsToSucceed">Components that were simulated successfully in the iteration.</param>
        /// <returns>Return <c>false</c> or <c>true</c>.</returns>
        private bool SimulateIteration(Component iteratingComponent, List<Component> componentsToSimulateInIteration, out List<Component> componentsToSucceed)
        {
            // Runs one iteration loop around iteratingComponent. The components inside the loop
            // are simulated repeatedly, and their states are restored whenever the iterating
            // component answers Step.
            componentsToSucceed = new List<Component>();

            // connections out of iteration context
            List<Connection> outerIterationCtxConnections = new List<Connection>();
            // Connections still unwritten at this point get their values inside the iteration.
            // They are emptied on every repeat, so stale values from the previous round are not
            // read.
            foreach (Connection c in cPlant.Connections)
            {
                if (!c.NewValueAvailable)
                {
                    outerIterationCtxConnections.Add(c);
                }
            }

            // States are saved before the first round. Each Step answer then restores exactly this
            // snapshot, and lStates stays index-aligned with componentsToSimulateInIteration.
            int sIte = iteratingComponent.RememberState();

            // store states of all components
            List<int> lStates = new List<int>();
            foreach (Component cmp in componentsToSimulateInIteration)
            {
                lStates.Add(cmp.RememberState());
            }

            // change all connections
            foreach (IIterationPort p in iteratingComponent.IterationPorts)
            {
                p.PrepareConnectionForIteration();
            }

            // components of the iteration that request a nested iteration
            List<Component> nestedIterationComponents = new List<Component>();

            // do the iteration
            bool finishIteration = false;
            for (int counter = 1; finishIteration != true; counter++)
            {
                componentsToSucceed.Clear();
                nestedIterationComponents.Clear();
                bool iterate = false;

                // simulate the components of the iteration
                bool simSuccess;
                // Inner components are simulated until a pass makes no progress, just as in the
                // fixed point loop. Components that request iteration themselves are collected and
                // solved as nested iterations.
                do
                {
                    simSuccess = Simulation(componentsToSimulateInIteration,
                                            ref componentsToSucceed,
                                            ref nestedIterationComponents,
                                            ref iterate);

                    if (iterate)
                    {
                        // ok try again with reduced time step
                        return true;
                    }
                    if (cStopSimulation)
                    {
                        // stop simulation
                        return false;
                    }
                } while (simSuccess);

                // simulate nested iterations
                foreach (Component nestedComponent in nestedIterationComponents)
                {
                    List<Component> nestedComponentsToSimulate = new List<Component>();
                    foreach (Component cmp in componentsToSimulateInIteration)
                    {
                        // A nested iteration takes the inner components that are neither solved
                        // nor requesting iteration themselves.
                        if (!componentsToSucceed.Contains(cmp) && !nestedIterationComponents.Contains(cmp))
                        {
                            nestedComponentsToSimulate.Add(cmp);
                        }
                    }

                    List<Component> nestedSuccessComponents = new List<Component>();
                    iterate = SimulateIteration(nestedComponent, nestedComponentsToSimulate, out nestedSuccessComponents);

                    if (iterate)
                    {
                        return true;
                    }
                    if (cStopSimulation)
                    {
                        return false;
                    }
                    foreach (Component en in nestedSuccessComponents)
                    {
                        componentsToSucceed.Add(en);
                    }
                }

                nestedIterationComponents.Clear();

                // simulate component with an iteration context
                SimulationStatus res = iteratingComponent.SimulateTimeStep(ref cModifiedStepSize, ref cTempRemStepSize);

                if (cTempRemStepSize != null)
                {
                    // Same rule as in Simulation: the smallest reported remaining step wins. Note
                    // that cTempRemStepSize is not cleared before this call, so a value from an
                    // earlier component can still be present here.
                    if (cRemStepSize != null && (Double)cTempRemStepSize < (Double)cRemStepSize || cRemStepSize == null)
                    {
                        cRemStepSize = cTempRemStepSize;
                    }
                }

                switch (res)
                {
                    // Step means the iteration has not converged yet. Everything is rolled back to
                    // the saved snapshot and the loop runs again. With cIterationLimit set to 10,
                    // the exception is thrown when counter reaches 10.
                    case SimulationStatus.Step:
                        // reset components
                        int counter1 = 0;
                        foreach (Component cmp in componentsToSimulateInIteration)
                        {
                            cmp.Reset(lStates[counter1]);
                            counter1++;
                        }

                        iteratingComponent.Reset(sIte);

                        // change all connections
                        foreach (Connection c in outerIterationCtxConnections)
                        {
                            c.EmptyValue();
                        }
                        foreach (IIterationPort p in iteratingComponent.IterationPorts)
                        {
                            p.PrepareConnectionForIteration();
                        }

                        if (counter == cIterationLimit)
                        {
                            SimulationException s = new SimulationException(sLogger, "Maximum number of Sim Iterations reached: " + cTimeControler.Time);
                            throw s;
                        }
                        break;
                    case SimulationStatus.EndIterationProcessAndStep:
                        // stop iteration
                        finishIteration = true;
                        sLogger.Debug(iteratingComponent.Name + " ends iteration in a step at time " 
                            + cTimeControler.Time + " and step size " + cTimeControler.StepSize
                            + " in iteration number " + counter + ".");
                        break;
                    // Only this ending counts the iterating component as solved. With
                    // EndIterationProcessAndStep, it stays outside componentsToSucceed, and the
                    // outer loop handles it again.
                    case SimulationStatus.EndIterationProcessAndSuccess:
                        // stop iteration and component successfully simulated
                        componentsToSucceed.Add(iteratingComponent);
                        finishIteration = true;
                        sLogger.Debug(iteratingComponent.Name + " ends iteration with success at time " 
                            + cTimeControler.Time + " and step size " + cTimeControler.StepSize
                            + " in iteration number " + counter + ".");
                        break;
                    case SimulationStatus.StopSimulation:
                        cStopSimulation = true;
                        sLogger.Debug(iteratingComponent.Name + " detected a simulation break at time " + cTimeControler.Time +
                            " and step size " + cTimeControler.StepSize + " in iteration number " + counter + ". Stop simulation.");
                        return false;
                    case SimulationStatus.RequestTimeStepReduction:
                    case SimulationStatus.RequestTimeStepReductionInStep:
                        if (cTimeControler.CanReduceStepSize)
                        {
                            return true;
                        }
                        else
                        {
                            throw new SimulationException(sLogger, "Component " + iteratingComponent.Name + " requires a new step size, but there are no smaller step sizes left." +
                                                       "Min Step Size: " + cTimeControler.MinStepSize + " Current time: " + cTimeControler.Time +
                                                       " Current step size: " + cTimeControler.StepSize);
                        }
                    case SimulationStatus.Success:
                        // check for ongoing iteration
                        string msg1 = "Iteration switched off by component " + iteratingComponent.Name +
                            " at time " + cTimeControler.Time + " and step size " + cTimeControler.StepSize + ".";
                        // A plain Success ends the iteration without a stop status. Whether this
                        // is treated as an error depends on the configured exception handling.
                        SimulationWarning genBe1 = new SimulationWarning(sLogger, msg1);
                        if (ExceptionHandling.Throw(typeof(SimulationWarning)))
                        {
                            throw genBe1;
                        }
                        break;

                    // An iterating component may not open another iteration from inside its own
                    // iteration context, so this is rejected as an error.
                    case SimulationStatus.RequestIteration:
                        // send request to upper iteration level
                        string msg3 = "Iteration need nested in an iteration by component " + iteratingComponent.Name +
                            " at time " + cTimeControler.Time + " and step size " + cTimeControler.StepSize + ".";
                        throw new SimulationException(sLogger, msg3);
                }
            }
            return false;
        }
    }
}
