/*
 * A view bound to one dataflow stage, which can be reassigned.
 */
namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IStageView
    {
        IDataflowStage DataflowStage { get; set; }
    }
}
