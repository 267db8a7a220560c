/*
 * Walks a list front to back through a ListIterator and passes each element to the subclass's
 * ProcessItem, stopping at the first false.
 */
using System.Collections.Generic;

namespace SelveTra.Other.Iterator
{
    /// <summary>
    /// 列表遍历器(对列表的元素进行逐一的操作)
    /// </summary>
    /// <typeparam name="Item"></typeparam>
    public abstract class ListTraverser<Item> where Item : class
    {
        private ListIterator<Item> _iterator;

        /// <summary>
        /// 处理列表中的每一个元素(该方法留给子类实现)
        /// </summary>
        protected abstract bool ProcessItem(Item item);

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="aList">列表</param>
        public ListTraverser(List<Item> aList)
        {
            _iterator = new ListIterator<Item>(aList);
        }

        #region 公共方法
        /// <summary>
        /// 进行遍历
        /// </summary>
        public bool Traverse()
        {
            // Starts false, so an empty list returns false; otherwise the result is true only if
            // every item returned true.
            bool result = false;

            // The iterator lives in a field and is reset here, so concurrent Traverse calls on one
            // instance share its position.
            _iterator.First();
            while (!_iterator.IsDone())
            {
                result = ProcessItem(_iterator.CurrentItem());
                if (!result) break;

                _iterator.Next();
            }

            return result;

        }
        #endregion
    }
}
