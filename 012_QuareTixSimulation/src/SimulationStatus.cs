namespace QuareTix.Simulation
{
    /// <summary>
    /// What a component answers to SimulateTimeStep; SimulationController acts on it.
    /// </summary>
    public enum SimulationStatus
    {
        /// <summary>Inputs not there yet: the component is asked again later in the same step.</summary>
        Waiting,
        /// <summary>The component has done its step.</summary>
        Success,
        /// <summary>Progress, but the component wants to be simulated again in this step.</summary>
        Step,
        /// <summary>Repeat the step with a smaller step size (requestedStepSize, or half).</summary>
        RequestTimeStepReduction,
        /// <summary>As RequestTimeStepReduction; at the smallest step it counts only as progress.</summary>
        RequestTimeStepReductionInStep,
        /// <summary>The component starts an iteration over the components not yet done.</summary>
        RequestIteration,
        /// <summary>The iterating component ends its iteration and is simulated again.</summary>
        EndIterationProcessAndStep,
        /// <summary>The iterating component ends its iteration and is done.</summary>
        EndIterationProcessAndSuccess,
        /// <summary>The component ends the run.</summary>
        StopSimulation,

        // The components' own words for the values above.
        Converged = Success,
        Feasible = Success,
        Successful = Success,
        Wait = Waiting,
        NewInputNeeded = Waiting,
        NoValueAvailable = Waiting,
        Ok = Waiting,
        NoChange = Waiting,
        SameTime = Waiting,
        Done = Waiting,
        DONE = Waiting,
        Failed = Waiting,
        Failure = Waiting,
        Completed = Success,
        Ready = Success,
        Continue = Success,
        GoTo2 = Success,
        WANTSTEP = Success,
        AcceptedByAllPorts = Success,
        InProgress = Step,
        ContinueNextLoop = Step,
        GoTo1 = Step,
        WANTREC = Step,
        ExternalIterationRequested = Step,
        SameClockTime = Step,
        DidNotFinishIteration = Step,
        ReduceStepSize = RequestTimeStepReduction,
        NewDiscontinuity = RequestTimeStepReduction,
        ExternalIteratingCancelled = RequestTimeStepReductionInStep,
        RetryAge = RequestIteration,
        WaitForInput = RequestIteration,
        Finished = EndIterationProcessAndSuccess,
        FinishedIteration = EndIterationProcessAndSuccess,
    }
}
