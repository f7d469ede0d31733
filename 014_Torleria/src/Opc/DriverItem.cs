/*
 * Represents one variable of a device as a runtime OPC element. The constructor reads the item's
 * required properties into ItemAttributes and adds them to the device's attribute list. OnChange
 * takes the subscribe period from the callback, passes it to the device and to the spy timer, and
 * pushes the current value at once. After that, each OnTimer tick goes to the TimeWatcher, whose
 * callback TimerSpySend reads the device value and reports it only when it differs from the last
 * one sent. Read and Write keep the answer object until UpdateSimpleRead or UpdateSimpleWrite
 * completes it, or fail at once when the device returns a code below 1.
 */
using System;
using System.Windows.Forms;

using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Opc.Pyramid;

namespace Torleria.Opc
{
	/// <summary>
	/// Driver item element implementation
	/// </summary>
	internal class DriverItem: DriverElement, IRuntimeElement
	{
        /// <summary>
        /// Both HRESULTs are above int.MaxValue, so unchecked reinterprets their bits as negative
        /// ints instead of failing at compile time; E_FAIL is the generic COM failure code.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int OPC_E_BADRIGHTS = unchecked((int)0xC0040006);

        /// <summary>
        /// Its callback is TimerSpySend, and it only advances when OnTimer passes it a tick.
        /// </summary>
        private Torleria.Service.TimeWatcher _timerSpySend;
        /// <summary>
        /// Stays TimeSpan.Zero until OnChange copies the callback's period, and TimerSpySend does
        /// nothing while it is zero.
        /// </summary>
        public TimeSpan          _ParentSubscribePeriod;
        public BasicDevice       _device;
        public IReadAnswer       _reading;
        public IWriteAnswer      _writing;
        public ItemAttributes    _iAttr;
        public IServices         _Services;
        public OpcValue          _LastVal;
        /// <summary>
        /// The value last handed to the toolkit; only GetLastSimple and GetLastMulty assign it, and
        /// TimerSpySend compares against it.
        /// </summary>
        private OpcValue         _PrevVal;
        public DateTime          _LastAskedTime;
        public Object            _Val4Write;

        /// <summary>
        /// Reads the item's attributes and counts them in the device's list (the demo limit sums it).
        /// The spy timer stays idle until OnChange gives it the subscribe period.
        /// </summary>
        public DriverItem(IElementOptions options, MainDriver driver, IItemCallback callback, BasicDevice device, IServices Services)
            : base(options, driver, callback)
        {
            _device = device;
            _Services = Services;
            _iAttr = SetItemAttributes(options);
            ((PyramidDevice)device)._attributesArrayAll.Add(_iAttr);
            // _ParentSubscribePeriod has not been assigned yet, so the timer starts with a zero
            // interval; OnChange sets the real one later.
            _timerSpySend = new Torleria.Service.TimeWatcher(_ParentSubscribePeriod, new Torleria.Service.TimeWatcher.CallbackDelegate(TimerSpySend));
        }

        /// <summary>
        /// Every property except for connection elements is mandatory, and a missing one throws
        /// UserException naming it. Values are unboxed by direct casts, so a property stored under
        /// another boxed type throws InvalidCastException.
        /// </summary>
        public ItemAttributes SetItemAttributes(IElementOptions options)
        {
            IProperty prop = null;
            ItemAttributes attributes = new ItemAttributes(this);

            // Connection elements carry no item properties, so their attributes keep their
            // defaults.
            if (options.Kind == KindItems.KindConnection)
                return attributes;

            //ID
			prop = options.Properties.Find("ID");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"ID\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._ID = (int)prop.Value;

            //Type
            prop = options.Properties.Find("Type");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"Type\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._Type = (ItemAttributes.ItemType)(int)(prop.Value);

            //SubType
            prop = options.Properties.Find("SubType");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"SubType\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            // SubType is stored as the same ItemType enum as Type, through an int unboxing.
            attributes._SubType = (ItemAttributes.ItemType)(int)(prop.Value);

            //ReadOnly
            prop = options.Properties.Find("ReadOnly");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"ReadOnly\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._ReadOnly = (int)(prop.Value);

            //NonStatic
            prop = options.Properties.Find("NonStatic");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"NonStatic\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._NonStatic = (int)(prop.Value);

            //IsPar
            prop = options.Properties.Find("IsPar");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"IsPar\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._IsPar = (int)(prop.Value);

            //ListMember
            prop = options.Properties.Find("ListMember");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"ListMember\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._ListMember = (string)(prop.Value);

            //ArraySize
            prop = options.Properties.Find("ArraySize");
            if (prop == null)
            {
                string strError = String.Format("Не найдено обязательное свойство \"ArraySize\" для элемента {0}", options.Kind);
                throw new UserException(strError, _Services);
            }
            attributes._ArraySize = (int)(prop.Value);

            return attributes;
        }

        public void TimerSpySend(DateTime now)
        {
            // A zero period means no subscription is active, so nothing is polled or sent.
            if (_ParentSubscribePeriod == TimeSpan.Zero)
                return;
            

            //Считаем значение и время последнего опроса
            _LastVal = _device.GetOpcValueByItem(this);
            //Сравним с предыдущим
            Boolean changed = false;
            // changed becomes true when the value differs from the one last sent. Arrays differ on a
            // length mismatch or on the first unequal element. Both also differ when quality
            // changes.
            if (_LastVal.Value.GetType().IsArray)
            {
                // Example: previous [1,2,3] and last [1,2,4] with equal quality have equal
                // lengths, so the loop reaches index 2, finds 4 unequal to 3, and sets changed.
                if (!_LastVal.Quality.Equals(_PrevVal.Quality))
                    changed = true;
                else if (_PrevVal.Value.GetType().IsArray)
                {
                    Array lastArray = (Array)_LastVal.Value;
                    Array prevArray = (Array)_PrevVal.Value;

                    if (lastArray.Length != prevArray.Length)
                    {
                        changed = true;
                    }
                    else
                    {
                        for (int i = 0; i < lastArray.Length; i++)
                        {
                            // Elements are compared with Equals on their boxed values, so 3 as int
                            // and 3 as double count as different.
                            if (!lastArray.GetValue(i).Equals(prevArray.GetValue(i)))
                            {
                                changed = true;
                                break;
                            }
                        }
                    }
                }
                else
					changed = true;
            }
            else
            {
                // Scalars count as changed when either the value or the quality differs from the
                // last value sent.
                if ((!_LastVal.Value.Equals(_PrevVal.Value)) || (!_LastVal.Quality.Equals(_PrevVal.Quality)))
                    changed = true;
            }
            
			// Sending also sets _PrevVal through GetLastSimple, so an unchanged value is not sent
			// again on the next tick.
			if (changed)
                UpdateValueToolkit();
        }

        //Сообщить тулкиту об изменении текущего значения элемента
        public void UpdateValueToolkit()
        {
            // The toolkit gets a copy whose timestamp is in UTC, not _LastVal itself.
            _callback.OnData(GetLastSimple());
            return;
        }

        //Преобразовать и передать данные
        public OpcValue GetLastSimple()
        {
            // Updating _PrevVal here makes every caller that sends a value also reset the change
            // baseline.
            _PrevVal = _LastVal;

            // ToUniversalTime leaves a UTC time as it is and converts a local or unspecified one
            // from the machine's time zone.
            return new OpcValue(_LastVal.Value, _LastVal.Quality, _LastVal.Time.ToUniversalTime());
        }

        /// <summary>
        /// Splits an array value into one OpcValue per element, all sharing its quality and UTC
        /// time. For example, {5, 7} gives two values. Value must be an object[], or the cast
        /// throws InvalidCastException.
        /// </summary>
        public OpcValue[] GetLastMulty()
        {
            _PrevVal = _LastVal;

            object[] elements = (object[])_LastVal.Value;
            OpcValue[] values = new OpcValue[elements.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = new OpcValue(elements[i], _LastVal.Quality, _LastVal.Time.ToUniversalTime());
            }

            return values;
        }

        /// <summary>
        /// Forwards the tick to the spy timer, which decides whether TimerSpySend runs on this
        /// tick.
        /// </summary>
        public override void OnTimer()
		{
            if (_timerSpySend != null)
                _timerSpySend.OnTick();
		}

        //Прислать данные для записи
        public void Write(Object value, IWriteAnswer writing)
        {
            if (writing == null)
                throw new ArgumentNullException("writing");

            // Stored before the device call so that a completion reported through
            // UpdateSimpleWrite finds the pending answer.
            _writing = writing;
            int code = _device.Write(this, value);
            // A device code of 0 or less counts as refusal. The answer gets OPC_E_BADRIGHTS at
            // once and is cleared, so a later UpdateSimpleWrite does nothing.
            if (code < 1)
            {
                writing.OnWrite(OPC_E_BADRIGHTS);
                _writing = null;
            }

            return;
        }

        //Запрос на чтение
        public void Read(IReadAnswer reading)
        {
            // Kept so that UpdateSimpleRead can answer once the device has the value.
            _reading = reading;
            int code = _device.Read(this);
            if (code < 1)
            {
                // Refusal works as in Write, but is reported as the generic E_FAIL.
                reading.OnRead(E_FAIL);
                _reading = null;
            }

            return;
        }

        //Ответить на запрос по чтению
        public void UpdateSimpleRead()
        {
            // Only a pending read is answered, and clearing it afterwards answers each request
            // exactly once.
            if (_reading != null)
            {
                // The value is fetched again from the device so the reply carries its latest
                // value, not the one cached at subscription time.
                _LastVal = _device.GetOpcValueByItem(this);

                _reading.OnRead(GetLastSimple());
                _reading = null;
            }
        }

        //Ответить на запросо по записи
        public void UpdateSimpleWrite(int Code)
        {
            // Completes a pending write with the device's code and clears it, so a second call for
            // the same write does nothing.
            if (_writing != null)
            {
                _writing.OnWrite(Code);
                _writing = null;
            }
        }

        public void UpdateHistoryRead(OpcValue[] values, IHistorianReadAnswer historyReading)
        {
            // Always throws, so any call ends in a UserException.
            throw new UserException("Функция не должна была вызываться! (UpdateHistoryRead)", _Services);
        }

        public override IDriverElement AddChild(IElementOptions options, IItemCallback callback)
        {
            // Items are leaves. ThrowNoImpl always throws, so the return that follows only
            // satisfies the compiler.
            ThrowNoImpl("AddChild");
            return null;
        }

        //Событие срабатывает, когда Тулкиту потребуются данные из драйвера
        public void OnChange()
        {
            _ParentSubscribePeriod = this._callback.SubscribePeriod;
            // The device is told the item's new period before the local timer is, and a zero
            // period makes TimerSpySend skip every tick.
            _device.ChangeSubscribeInterval(this,_ParentSubscribePeriod);

            if (_timerSpySend != null)
                _timerSpySend.Interval = this._ParentSubscribePeriod;

            //Сразу посылаем значение если оно есть
            //Иначе - ответит устройство
            _LastVal = _device.GetOpcValueByItem(this);
            // The current value is sent without any change check, and it becomes the baseline for
            // later comparisons.
            UpdateValueToolkit();
            return; 
        }

        private void ThrowNoImpl(string funcName)
        {
            throw new UserException(String.Format("Метод DriverItem.{0} не имеет реализации и не должен был вызываться ", funcName), _Services);
        }

        // IRuntimeElement Members
        public IHistoricAdvising Advise(DateTime startTime, IHistoricAdviseAnswer answer)
        {
			// No advising object is created; the answer receives E_FAIL and the caller gets null.
			answer.OnRead( E_FAIL );
            return null;
        }

        public void Read(DateTime startTime, DateTime endTime, InSAT.MasterOpc.Common.IHistorianReadAnswer answer)
        {
			// Historic reads are not served; every request answers E_FAIL.
			answer.OnRead(E_FAIL);
        }
    }
}
