/*
 * Contract for an error bar that shows a list of error objects and blinks.
 */
using System.Collections.Generic;
using QuareTix.TelriLor;

namespace QuareTix.WorkflowManager
{
    public interface IErrorBar
    {
        void SetErrorMessages(List<ErrorObj> fehlerCode);
        void SetBlink();
    }
}
