namespace SelveTra.Other.Iterator
{
    /// <summary>
    /// 零位迭代器类 用于标识迭代器的结束
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed class NullIterator<T> : Iterator<T> where T : class
    {
        /// <summary>
        /// 获取当前项
        /// </summary>
        /// <returns></returns>
        public T CurrentItem()
        {
            return null;
        }

        /// <summary>
        /// 指向当前对象的首部方法(实际上对零位迭代器的该方法没有任何实现)
        /// </summary>
        public void First()
        {

        }

        /// <summary>
        /// 是否已经为对象的尾部(结束）
        /// </summary>
        /// <returns></returns>
        public bool IsDone()
        {
            // Always done and CurrentItem is always null, so a loop driven by this iterator runs
            // zero times.
            return true;
        }

        /// <summary>
        /// 指向下一个(实际上对零位迭代器的该方法没有任何实现)
        /// </summary>
        public void Next()
        {

        }
    }
}
