using System;

namespace SelveTra.Other.Iterator
{
    //--遍历接口--//
    public interface Iterator<Item> where Item : class
    {
        void First();//移动到第一个元素 
        void Next();//下一个 
        /// <summary>
        /// Returns true once iteration has passed the last element, so loop while it is false.
        /// </summary>
        Boolean IsDone();//是否还有下一个元素 
        Item CurrentItem();//当前元素
    }

}
