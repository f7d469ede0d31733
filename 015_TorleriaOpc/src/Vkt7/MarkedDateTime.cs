using System;

namespace Torleria.Opc.Vkt7
{
    //Структура для слежения, присутствовали ли даты среди уже записанных в архив         
    class MarkedDateTime
    {
      //Дата
      public DateTime _date;

      //Запись за дату ещё не считана с прибора
      public bool _IsUnknown ;
    }
}
