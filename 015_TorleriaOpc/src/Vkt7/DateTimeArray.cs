using System;
using System.Collections.Generic;
using System.Collections;

namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// Untyped list of MarkedDateTime entries, plus the receivers that read results are sent to.
    /// </summary>
    class DateTimeArray
    {
        private ArrayList _attrArray = new ArrayList();	// attributes

        //чиатель, в который будет слаться информация при вычитке архива
        public InSAT.MasterOpc.Common.IHistorianReadAnswer _HistorianReading = null;
        //чиатель, в который будет слаться информация при .. Впрочем не используется
        public InSAT.MasterOpc.Common.IHistoricAdviseAnswer _AdviseReading = null;

        public DateTimeArray()
        {
        }
        //стандартные методы для работы с массивом
        public void Add(MarkedDateTime attr)
        {
            _attrArray.Add(attr);
        }
        public MarkedDateTime GetAt(int pos)
        {
            // Bad indexes are rejected with a Russian message as the parameter name argument.
            if (pos >= this._attrArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            return (MarkedDateTime)this._attrArray[pos];
        }
        public void SetAt(int pos, MarkedDateTime item)
        {
            if (pos >= this._attrArray.Count || pos < 0)
            {
                throw new ArgumentOutOfRangeException("Индекс элемента за пределами размера массива!");
            }
            this._attrArray[pos] = item;
        }
        public int GetCount()
        {
            return this._attrArray.Count;
        }
        public void Remove( MarkedDateTime d)
        {
            // Removes only the first match, by reference, because MarkedDateTime does not override
            // Equals.
            this._attrArray.Remove( d);
        }
        public void Clear()
        {
            this._attrArray.Clear();
        }
    }
}
