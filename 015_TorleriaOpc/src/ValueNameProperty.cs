/*
 * Exposes the name of a parent item's value as its own OPC element. It copies the parent's
 * attributes and has the device retarget them at the name source. The value is looked up by the
 * parent's Kind plus "ValueName", and is either pushed through the callback or returned on a read;
 * writes, history and children do nothing.
 */
using InSAT.MasterOpc.Common;
using InSAT.OPC;
using Torleria.Opc.Vkt7;
using System;

namespace Torleria.Opc
{
    /// <summary>
    /// Свойства наименования величины
    /// </summary>
    internal class ValueNameProperty : IDriverElement, IRuntimeElement
    {
        private DriverItem _parent_item = null;
        public IItemCallback _callback = null;

        public ItemAttributes _iAttr = null;
        public bool _IsSended = false;

        public ValueNameProperty(DriverItem item, IItemCallback callback)
        {
            _parent_item = item;
            _callback = callback;

            _iAttr = new ItemAttributes(item);
            // The copy keeps the parent's addressing, and ModifyAttributes then points it at the
            // name instead of the value.
            item._iAttr.CopyTo(_iAttr);
            ModifyAttributes();
        }

        public void ModifyAttributes()
        {
            // BigSourceName must be NAME before the device call, which receives false here where
            // the measuring-unit property passes true.
            _iAttr.BigSourceName = ItemAttributes.BIG_SOURCE_NAME.NAME;
            _parent_item._device.AddAttributesForUnitTypeOrName(_iAttr, false);
        }

        public void UpdateProperty()
        {
            OpcValue loc_val = _parent_item._device.GetOpcValueByItemAttributes(_iAttr, _parent_item._options.Kind + "ValueName");
            // A BadCommFailure value is not forwarded and leaves _IsSended as it was; any other
            // quality is sent with its time converted to UTC.
            if (loc_val.Quality != OpcQuality.BadCommFailure)
            {
                _callback.OnData(new OpcValue(loc_val.Value, loc_val.Quality, loc_val.Time.ToUniversalTime()));
                _IsSended = true;
            }
        }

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
            // Unlike UpdateProperty, a read returns the value whatever its quality.
            OpcValue loc_val = _parent_item._device.GetOpcValueByItemAttributes(_iAttr, _parent_item._options.Kind + "ValueName");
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
    }
}
