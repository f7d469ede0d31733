/*
 * Wraps an untyped ArrayList as an ordered list of TDataRecord items, with index access checked
 * against the current count and a cast back to TDataRecord on read.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Torleria.Opc.Vkt7
{
    class DataRecordArray
    {

        private ArrayList _records = new ArrayList();

        public DataRecordArray()
        {

        }
        //стандартные методы массива. контейнера.
        public void Add(TDataRecord record)
        {
            _records.Add(record);
        }

        public TDataRecord GetAt(int pos)
        {
            // Valid positions run from 0 to GetCount() - 1, so an empty list rejects every
            // position, including 0.
            if (pos >= this._records.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (TDataRecord)this._records[pos];
        }
        public void SetAt(int pos, TDataRecord item)
        {
            if (pos >= this._records.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            this._records[pos] = item;

        }
        public int GetCount()
        {
            return this._records.Count;
        }

        public void Remove(TDataRecord d)
        {
            // ArrayList.Remove drops only the first element equal to d by Equals, and does nothing
            // if none matches.
            this._records.Remove(d);
        }

        public void Clear()
        {
            this._records.Clear();
        }
    }
}
