/*
 * Lists the states a work item can report, each tagged with a Chinese display text through
 * DescriptionAttribute.
 */
using System.ComponentModel;

namespace SelveTra.Helper
{
    /// <summary>  
    /// 获取任务的状态  
    /// </summary>  
    public enum WorkItemState
    {
        [Description("完成")]
        Completed,
        [Description("队列中")]
        Queued,
        [Description("运行中")]
        Executing,
        [Description("已终止")]
        Aborted,
        [Description("未知")]
        Unknow                 
    }
}
