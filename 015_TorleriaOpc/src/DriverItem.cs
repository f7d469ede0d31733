using System;
using System.Collections;
using InSAT.OPC;
using InSAT.MasterOpc.Common;
using Torleria.Service;
using Torleria.Opc.Vkt7;

namespace Torleria.Opc
{
  /// Переменная типа "Вычисляемый параметр". 
  internal partial class DriverItem : DriverElement, IRuntimeElement, IHistoricRuntimeElement
  {
    public TimeSpan _ParentSubscribePeriod;
    public BasicDevice _device;
    // в коллбэке хранится поставщик параметров для рантайма и сам метод OnData (вызов которого передает данные в рантайм ИнСАТа)
    private IReadAnswer _reading;

    public ItemAttributes _iAttr;

    // Подписка на рантайм
    public ArrayList advisings = new ArrayList();

    public IHistorianReadAnswer _HistorianSubscribeReading = null;
    public IHistoricAdviseAnswer _AdviseSubscribeReading = null;
    /// <summary>
    /// Created by the constructor; OnTimer ticks it.
    /// </summary>
    private TimeWatcher _timerSpySend = null;

    public IServices _Services = null;

    public MeasuringUnitProperty _MeasuringUnit = null;
    public ValueNameProperty _ValueName = null;

    //Historynew
    public DateTime _lastAdvisedTime = new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);

    // Необходимо для Spy
    public OpcValue _LastVal = null;
    private OpcValue _PrevVal = null; 

    public ClientCommandArray _clientCmd = new ClientCommandArray();

    public bool _IsAdvised = false;

    /// <summary>
    /// Вызывается таймером и раз в несколько тиков выполняет SPY-отправку
    /// </summary>
    /// 
    public void TimerSpySend(DateTime now)
    {
      // A zero period means no subscription, so no change check is made.
      if (_ParentSubscribePeriod == TimeSpan.Zero)
      {
        return;     // Без подписки SPY не отсылается
      }


      _LastVal = _device.GetOpcValueByItem(this);

      // Assumes both values are set; _PrevVal is set only by GetLast, so this throws before the
      // first read or push.
      if (((!_LastVal.Value.Equals(_PrevVal.Value)) || (!_LastVal.Quality.Equals(_PrevVal.Quality))))
      {
          UpdateValueToolkit();
      }// if (_PrevVal != _LastVal)

    }  // end of TimerSpySend

    // Обновление SPY
    public void UpdateValueToolkit()
    {
      // Только SPY
      _callback.OnData(GetLast());          
    } // end of UpdateValue

    private OpcValue GetLast()
    {
      // Storing the previous value here is what stops the same value being pushed twice.
      _PrevVal = _LastVal;
      // Times go to the runtime in UTC.
      return new OpcValue(_LastVal.Value, _LastVal.Quality, _LastVal.Time.ToUniversalTime());
    }

    // Вызывается таймером, чтобы обеспечить работу SPY по подписке
    public override void OnTimer()
    {
      if (_timerSpySend != null)
        _timerSpySend.OnTick();         
    }
    #region IRuntimeElement Members

    // Вызывается процедурой IvariantCache::Read() по Read'у
    public void UpdateSimpleRead(OpcValue val)
    {
      if (_reading != null)
      {
        // A null argument means re-read the current value from the device.
        if (val == null)
          _LastVal = _device.GetOpcValueByItem(this);
        else
          _LastVal = val;

        _reading.OnRead(GetLast());
        // A read is answered once; later calls do nothing until Read is called again.
        _reading = null;

        if (_iAttr.DriverItem._MeasuringUnit != null)
          _iAttr.DriverItem._MeasuringUnit.UpdateProperty();

        if (_iAttr.DriverItem._ValueName != null)
          _iAttr.DriverItem._ValueName.UpdateProperty();
      }
    }

    // Обработка массива данных по истории или подписке
    public void UpdateHistoryRead(OpcValue[] values, IHistorianReadAnswer HistorianReading, IHistoricAdviseAnswer AdviseReading)
    {
      OpcValue[] valuesHistory = new OpcValue[values.GetLength(0)];

      // With no answer passed, the data came from polling and goes to the stored subscription.
      bool isSpyWithAdvise = (HistorianReading == null) && (AdviseReading == null);

      for (int i = 0; i < valuesHistory.GetLength(0); i++)
      {
        valuesHistory[i] = new OpcValue(values[i].Value, values[i].Quality, values[i].Time.ToUniversalTime());
      }

      if (HistorianReading != null)
      {
        HistorianReading.OnRead(valuesHistory);
        // Only the local parameter is cleared; the field _HistorianSubscribeReading keeps its
        // value.
        HistorianReading = null;      // Только однократное чтение
      }
      
      if (AdviseReading != null)
      {
        AdviseReading.OnRead(valuesHistory);
        AdviseReading = null;
      }

      // Проверка для подписки
      if ((isSpyWithAdvise) && (_AdviseSubscribeReading != null))
      {
        _AdviseSubscribeReading.OnRead(valuesHistory);
      }

      if (_iAttr.DriverItem._MeasuringUnit != null)
        _iAttr.DriverItem._MeasuringUnit.UpdateProperty();

      if (_iAttr.DriverItem._ValueName != null)
        _iAttr.DriverItem._ValueName.UpdateProperty();

    } // end of UpdateHistoryRead

    public override IDriverElement AddChild(IElementOptions options, IItemCallback callback)
    {
      // Драйвер реализует публикацию свойств MeasuringUnit и ValueName
      if (options.Kind == "MeasuringUnit")
      {
        _MeasuringUnit = new MeasuringUnitProperty(this, callback);
        return _MeasuringUnit;
      }
      else
        if (options.Kind == "Description")
        {
          _ValueName = new ValueNameProperty(this, callback);
          return _ValueName;
        }

      // Any other child Kind throws, so the return never runs.
      ThrowNoImpl("AddChild");
      return null;
    } 
    
    /// <summary>
    /// Вызывается OnDataCycle. Вызывает OnWrite
    /// </summary>
    public void Write(object value, IWriteAnswer writing)
    {
      if (writing == null)
        throw new ArgumentNullException("writing");

      // This Kind is handled at once and never queued; value must be a bool or the cast throws.
      if (_options.Kind == "CanDisconnect")
      {
        // Временное решение отключения устройства от системы опроса. 
        _device._can_disconnect = (bool)value;

        writing.OnWrite( 0 );
        return;
      }

      ClientCommand cmd = new ClientCommand();
      cmd._type = ClientCommand.TType.DirectWrite;
      cmd._writing_answer = writing;

      // Queued writes are answered later by whoever processes _clientCmd.
      _clientCmd.Add(cmd);
    }  // end of Write

    // Вызывается OnDataCycle
    public void Read(IReadAnswer reading)
    {
      // A new Read replaces any unanswered one; only the latest gets UpdateSimpleRead's answer.
      _reading = reading;		// Вне зависимости от реализации на IvariantCache::Read вызывается OnRead
      ClientCommand cmd = new ClientCommand();
      cmd._type = ClientCommand.TType.DirectRead;
      cmd._reading_answer = reading;

      _clientCmd.Add(cmd);

    }  // end of Read

    public void OnChange()
    {
      // The period is copied first because the device and the timer both need the new value.
      _ParentSubscribePeriod = _callback.SubscribePeriod;
      _device.ChangeSubscribeInterval(this, _ParentSubscribePeriod);

      if (_timerSpySend != null)
        _timerSpySend.Interval = _ParentSubscribePeriod;

      
      _LastVal = _device.GetOpcValueByItem(this);

      // Оповещаем в ТК об изменении значения SPY при смене частоты подписки SPY
      UpdateValueToolkit();
    }

    #endregion IRuntimeElement Members

    private void ThrowNoImpl(string funcName)
    {
      throw new UserException(string.Format("Метод DriverItem.{0} не имеет реализации и не должен был вызываться ", funcName), _Services);
    }

    #region IHistoricRuntimeElement Members

    // Подписка IvariantCache::Advise
    public IHistoricAdvising Advise(DateTime startTime, IHistoricAdviseAnswer answer)
    {
      Advising adv = new Advising(startTime, this, answer);
      advisings.Add(adv);

      // Only the latest answer is kept; an earlier advise stops getting polled data.
      _AdviseSubscribeReading = answer;

      ClientCommand cmd = new ClientCommand();
      cmd._type = ClientCommand.TType.Advise;
      cmd._startTime = startTime;
      // The advise asks for history from startTime up to now in UTC.
      cmd._endTime = DateTime.UtcNow;
      cmd._advise_answer = answer;

      _clientCmd.Add(cmd);


      return adv;
    }  // end of Advise


    // Вызывается OnDataCycle при чтении истории
    public void Read(DateTime startTime, DateTime endTime, IHistorianReadAnswer answer)
    {
      if (answer == null)
        throw new ArgumentNullException("reading");

        _HistorianSubscribeReading = answer;
        ClientCommand cmd = new ClientCommand();
        cmd._type = ClientCommand.TType.HistoryRead;
        cmd._startTime = startTime;
        cmd._endTime = endTime;
        cmd._history_read_answer = answer;

        _clientCmd.Add(cmd);
    }  // end of History Read

    #endregion
  }
}
