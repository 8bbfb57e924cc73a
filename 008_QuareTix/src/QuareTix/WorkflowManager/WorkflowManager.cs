/*
 * Delegates for project navigation, parameterless or taking a page name, plus a reset delegate
 * receiving a status observer and a feature manager.
 */
using QuareTix.Contracts;
using QuareTix.TelriLor;

namespace QuareTix.WorkflowManager
{
    public delegate void NewProjectPagesEvent();
    public delegate void OpenProjectEvent(string pageName);

    public delegate void ResetPagesEvent(IUpdateStatus obsStatus, IFeaturesManager featuresManager);
}
