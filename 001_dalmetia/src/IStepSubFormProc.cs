/*
 * Asynchronous hooks for entering and leaving a step, each returning a bool result.
 */
namespace dalmetia
{
    using System.Threading.Tasks;

    public interface IStepSubFormProc
    {
        /// <summary>进入该步骤前处理</summary>
        Task<bool> DoPreProcAsync();
        /// <summary>即将离开该步骤处理</summary>
        Task<bool> DoPostProcAsync();
    }
}
