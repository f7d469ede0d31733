/*
 * Exposes the measuring unit of a parent driver item as its own OPC element. The constructor
 * copies the parent's item attributes, and ModifyAttributes has the parent's device retarget them
 * at the unit-type source. UpdateProperty then pushes the value through the callback, and
 * IRuntimeElement.Read returns it when asked. Both paths ask the parent's device for the value,
 * using the parent's Kind plus "MeasuringUnit" as the name. Writes, history reads, change notices
 * and children are accepted but do nothing.
 */
using System;
using InSAT.MasterOpc.Common;
using InSAT.OPC;
using Torleria.Opc.Vkt7;


namespace Torleria.Opc
{
    #region StandartClasses
    /// <summary>
    /// Свойства единицы измерения
    /// </summary>
    internal class MeasuringUnitProperty : IDriverElement, IRuntimeElement
    {
        /// <summary>
        /// The parent supplies both the device used for every lookup and the options whose Kind
        /// prefixes the value name.
        /// </summary>
        private DriverItem _parent_item = null;
        public IItemCallback _callback = null;

        public ItemAttributes _iAttr = null;
        /// <summary>
        /// Becomes true once UpdateProperty has delivered a value; nothing in this class resets it.
        /// </summary>
        public bool _IsSended = false;



        #region AdditionalFunctions

        public MeasuringUnitProperty(DriverItem item, IItemCallback callback)
        {
            _parent_item = item;
            _callback = callback;

            // Starts from a copy of the parent's attributes so the property addresses the same
            // measured value, then ModifyAttributes retargets the copy at the unit.
            _iAttr = new ItemAttributes(item);
            item._iAttr.CopyTo(_iAttr);

            ModifyAttributes();
        }

        public void ModifyAttributes()
        {
            // BigSourceName must be switched to UNIT_TYPE before the device call so that
            // AddAttributesForUnitTypeOrName completes the copied attributes for the unit. This
            // class passes true where the value-name property passes false.
            _iAttr.BigSourceName = ItemAttributes.BIG_SOURCE_NAME.UNIT_TYPE;
            _parent_item._device.AddAttributesForUnitTypeOrName(_iAttr, true);
        }

        public void UpdateProperty()
        {
            OpcValue loc_val = _parent_item._device.GetOpcValueByItemAttributes(_iAttr, _parent_item._options.Kind + "MeasuringUnit");
            // A BadCommFailure value is dropped, so subscribers keep their last value and
            // _IsSended is left as it was. Any other quality, other bad ones included, is
            // forwarded with its time converted to UTC.
            if (loc_val.Quality != OpcQuality.BadCommFailure)
            {
                _callback.OnData(new OpcValue(loc_val.Value, loc_val.Quality, loc_val.Time.ToUniversalTime()));
                _IsSended = true;
            }
        }
        #endregion

        #region IDriverElement_Members
        public void OnChange()
        {
        }

        public void Write(object value, IWriteAnswer writing)
        {
        }

        public void Read(System.DateTime startTime, System.DateTime endTime, IHistorianReadAnswer reading)
        {
        }

        void IRuntimeElement.Read(IReadAnswer reading)
        {
            // Unlike UpdateProperty, the on-demand read forwards the value whatever its quality,
            // BadCommFailure included.
            OpcValue loc_val = _parent_item._device.GetOpcValueByItemAttributes(_iAttr, _parent_item._options.Kind + "MeasuringUnit");
            reading.OnRead(new OpcValue(loc_val.Value, loc_val.Quality, loc_val.Time.ToUniversalTime()));
        }

        public IDriverElement AddChild(IElementOptions options, IItemCallback callback)
        {
            return null;
        }

        public void RemoveChild(IDriverElement element)
        {
        }
        #endregion
        #endregion
    }
}
