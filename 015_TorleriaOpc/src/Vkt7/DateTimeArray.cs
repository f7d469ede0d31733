/*
 * Keeps an ordered list of MarkedDateTime entries in an ArrayList, with checked get and set by
 * index, count, remove and clear. It also carries two public reader references, one for archive
 * reads and one for archive subscriptions, which start null and which this class only holds.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Torleria.Opc.Vkt7
{
    class DateTimeArray
    {
        private ArrayList _dates = new ArrayList();

        //чиатель, в который будет слаться информация при вычитке архива
        public InSAT.MasterOpc.Common.IHistorianReadAnswer _HistorianReading = null;
        //чиатель, в который будет слаться информация при подписке на архив
        public InSAT.MasterOpc.Common.IHistoricAdviseAnswer _AdviseReading = null;

        public DateTimeArray()
        {
        }
        //стандартные методы для работы с массивом
        public void Add(MarkedDateTime date)
        {
            _dates.Add(date);
        }
        public MarkedDateTime GetAt(int pos)
        {
            if (pos >= this._dates.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (MarkedDateTime)this._dates[pos];
        }
        public void SetAt(int pos, MarkedDateTime item)
        {
            // SetAt replaces an existing slot only and cannot grow the list, so new dates must go
            // through Add.
            if (pos >= this._dates.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            this._dates[pos] = item;
        }
        public int GetCount()
        {
            return this._dates.Count;
        }
        public void Remove( MarkedDateTime d)
        {
            // MarkedDateTime does not override Equals, so Remove matches the same object, not
            // another entry with an equal date.
            this._dates.Remove( d);
        }
        public void Clear()
        {
            this._dates.Clear();
        }
    }
}
