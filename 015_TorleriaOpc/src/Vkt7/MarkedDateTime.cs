using System;

namespace Torleria.Opc.Vkt7
{
    //Структура для слежения, присутствовали ли даты среди уже записанных в архив         
    class MarkedDateTime
    {
      //Дата
      public DateTime _date;

      //Промежуточная дата до инициализации или нет( см TArch _dll_date_idx )
      public bool _IsUnknown ;
    }
}
