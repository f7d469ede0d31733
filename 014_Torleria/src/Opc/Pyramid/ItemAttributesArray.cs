/*
 * Keeps an ordered, growable list of ItemAttributes records in an untyped ArrayList, with index
 * access checked against the current count. Duplicates are allowed, and lookup and removal work by
 * object identity.
 */
using System;
using System.Collections;

namespace Torleria.Opc.Pyramid
{
    class ItemAttributesArray
    {
        private ArrayList _attrArray = new ArrayList();

        public ItemAttributesArray()
        {
        }

        public void Add(ItemAttributes attr)
        {
            _attrArray.Add(attr);
        }

        public ItemAttributes GetAt(int pos)
        {
            // Valid positions run from 0 to count minus 1, so an empty list rejects every index.
            if (pos >= _attrArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }

            return (ItemAttributes)this._attrArray[pos];
        }

        public void SetAt(int pos, ItemAttributes item)
        {
            if (pos >= _attrArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }

            _attrArray[pos] = item;
        }

        public int GetCount()
        {
            return _attrArray.Count;
        }

        /// <summary>
        /// Removes only the first matching entry and does nothing when the record is absent;
        /// ItemAttributes does not override Equals, so matching is by reference.
        /// </summary>
        public void Remove(ItemAttributes d)
        {
            _attrArray.Remove(d);
        }

        public void Clear()
        {
            _attrArray.Clear();
        }

        public ItemAttributes Find(ItemAttributes iAttr)
        {
            for (int i = 0; i < _attrArray.Count; i++)
            {
                if (_attrArray[i] == iAttr)
                {
                    return iAttr;                    
                }
            }
            return null;
        }
    }
}
