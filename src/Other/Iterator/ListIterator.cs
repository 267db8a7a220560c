using System.Collections.Generic;

namespace SelveTra.Other.Iterator
{
    /// <summary>
    /// 具体迭代器(列表)
    /// </summary>
    /// <typeparam name="Item"></typeparam>
    public class ListIterator<Item> : Iterator<Item> where Item : class
    {
        private readonly List<Item> _list;
        /// <summary>
        /// Starts at 0, so a new iterator already points at the first item.
        /// </summary>
        private int _current;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="list">列表</param>
        public ListIterator(List<Item> list)
        {
            // Held by reference: later changes to the list show through IsDone and CurrentItem.
            _list = list;
        }

        #region 公共方法

        /// <summary>
        /// 指向当前对象的首部
        /// </summary>
        public void First()
        {
            _current = 0;
        }

        /// <summary>
        /// 指向下一个
        /// </summary>
        public void Next()
        {
            _current++;
        }

        /// <summary>
        /// 是否已经为对象的尾部(结束）
        /// </summary>
        /// <returns></returns>
        public bool IsDone()
        {
            return _current >= _list.Count;
        }

        /// <summary>
        /// 获取当前对象
        /// </summary>
        /// <returns></returns>
        public Item CurrentItem()
        {
            // Returns null past the end instead of throwing.
            if (IsDone()) return null;

            return _list[_current];
        }
        #endregion
    }
}
