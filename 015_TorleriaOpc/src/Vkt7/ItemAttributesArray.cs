/*
 * An ArrayList wrapper with range-checked reads. It does no locking, so Vkt7Device locks some
 * instances itself around their use.
 */
using System;
using System.Collections;

namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// Untyped list of attribute records; GetAt casts, so only ItemAttributes are added.
    /// </summary>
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
            if (pos >= _attrArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (ItemAttributes)_attrArray[pos];
        }

        public int GetCount()
        {
            return _attrArray.Count;
        }

        public void Remove(ItemAttributes d)
        {
            // ItemAttributes does not override Equals, so this removes by reference. It removes
            // only the first match and does nothing when the record is absent.
            _attrArray.Remove(d);
        }
    }
}
