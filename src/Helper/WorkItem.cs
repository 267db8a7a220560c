/*
 * Holds a thread-pool callback, its state argument and a captured ExecutionContext; only code in
 * the same assembly can create one, and nothing here runs it.
 */
using System.Threading;

namespace SelveTra.Helper
{
    /// <summary>
    /// 表示线程池线程中的工作项
    /// </summary>
    public class WorkItem
    {
        public WaitCallback Callback { get; private set; }

        public object State { get; private set; }

        public ExecutionContext Context { get; private set; }

        internal WorkItem(WaitCallback callback, object state, ExecutionContext context)
        {
            Callback = callback;
            State = state;
            Context = context;
        }
    }
}
