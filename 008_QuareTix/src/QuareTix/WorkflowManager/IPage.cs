/*
 * Contract for a workflow page that loads itself from a ModelClass.
 */
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.WorkflowManager
{
    public interface IPage
    {
        void LoadPage(ModelClass data);
    }
}
