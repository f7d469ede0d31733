using System;
using InSAT.OPC;
namespace Torleria.Opc.Vkt7
{
    /// <summary>
    /// Text form of one archive parameter: five name and value slots, so a parameter can hold
    /// several values such as the five time counters.
    /// </summary>
    class TStrArchValue
    {
        //строковое значение, имя
         public string[] _strName = new string[5];

        //строковое значение, значение
        public string[] _strValue = new string[5];

        //строковое значение, ед. измерения
        public string _strMeasureUnit = "";

        //объектное значение
        public Object[] _objValue = new Object[5];

        //номер записи , в которой встречался параметр последний раз
        public byte _ns = 0;

        //поле, используемое ли параметр
        public bool _used = false;

        //флаг , содержится ли параметр в схеме
        public bool _inScheme = false;

        //качество
        public OpcQuality _quality = OpcQuality.OPC_QUALITY_COMM_FAILURE;

        public TStrArchValue()
        {
             int i = 5;

             for (i = 0; i < 5; i++ )
             {
                 _strName[i] = "";
                 _strValue[i] = "";
                 _objValue[i] = 0;
             }
        }
        //Метод аналогичный  перегруженному op = у TArchRecord
        public void CopyTo(TStrArchValue dest)
        {
           // Copies into dest's existing arrays, so both must have at least five slots.
           int i = 0;
            for (i = 0; i < 5; i++)
            {
                dest._strName[i] = _strName[i];
            }

            for (i = 0; i < 5; i++)
            {
                dest._strValue[i] = _strValue[i];
            }
            dest._strMeasureUnit = _strMeasureUnit;
           
            for (i = 0; i < 5; i++)
            {
               dest._objValue[i] = _objValue[i];
            }

            dest._ns = _ns;
            dest._used = _used;
            dest._inScheme = _inScheme;
            dest._quality = _quality;            
        }
    }
}
