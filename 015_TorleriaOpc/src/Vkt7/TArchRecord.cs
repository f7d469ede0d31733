/*
 * Holds one archive record of 53 parameters as two parallel arrays: the raw values read from a
 * byte buffer and their display forms. FillByArray reads each raw value in turn from a shared
 * offset, then FillStrValues turns each into a TStrArchValue through FillSingleStrValue.
 * FillSingleStrValue decodes the name and unit and calls CreateStrOpcValue to set the five texts,
 * five numeric values and OPC quality. A parameter's index in the record is passed as its Type, so
 * the index alone selects the formatting rules. CopyTo copies both arrays into another record's
 * existing objects.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Torleria.Opc.Vkt7
{
    class TArchRecord
    {
        public const int size_work_record = 53; // 53 параметра из 64 возможных для Тепловычислителя

        //большой массив параметров . В случае с тепловычислителем - 53.
        public TArchValue [] m_value = new TArchValue [size_work_record];

        public TStrArchValue[] m_strValue = new TStrArchValue[size_work_record];

        //конструктор, заполняющий массив
        public TArchRecord()
        {
            // Every slot gets its own object here, so FillByArray, FillStrValues and CopyTo can
            // use members without null checks. Both arrays have the same length, which lets one
            // loop fill both.
            for (int i = 0; i < m_value.GetLength(0); i++)
            {
                m_value[i] = new TArchValue();
                m_strValue[i] = new TStrArchValue();
            }
        }

        //заполняем массив
        public void  FillByArray(byte[] array, ref int StartInd)
        {
            // The same StartInd is passed by reference to every value in index order, so whatever
            // offset one value leaves is where the next begins.
            for (int i = 0; i < m_value.GetLength(0); i++ )
            {
                m_value[i].FillByArray(array, ref StartInd);
            }
            // Text forms are rebuilt only after all raw values have been read.
            FillStrValues();
        }

        //перегружаем метод. Для использования результата работы AxVkt7 [] создаём новый массив такой же длины
        //с беззнаковыми числами и копируем элементы 
        public void FillByArray(sbyte[] sarray, ref int StartInd)
        {
            // Each sbyte is cast to byte bit for bit, so in the default unchecked context -1
            // becomes 255. StartInd then indexes this copy, which has the same length.
            byte[] array = new byte[sarray.GetLength(0)];

            for (int i = 0; i < sarray.GetLength(0); i++)
            {
                array[i] = (byte) sarray[i];
            }
            FillByArray(array, ref StartInd);
        }

        //Метод копирующий одну запись в другую.
        // Если вдруг в будущем понадобится копирование, то он уже готов
        public void CopyTo(TArchRecord dest)
        {
            // dest must already hold objects in every slot, as the constructor gives. Values are
            // copied into those objects rather than the slots being shared.
            for (int i = 0; i < m_value.GetLength(0); i++)
            {
                m_value[i].CopyTo(dest.m_value[i]);
                m_strValue[i].CopyTo(dest.m_strValue[i]);
            }
        }
        //метод, заполняющий массив Строковых значений
        public void FillStrValues()
        {
            for (int i = 0; i < m_value.GetLength(0); i++)
            {
                // The loop index is passed as Type, so parameter i is always formatted by whatever
                // rules CreateStrOpcValue ties to the value i, such as the EntryTimes or EntryNS
                // pairs.
                FillSingleStrValue(m_value[i], ref m_strValue[i], i);
            }
        }
        //Создаём Строковые и объектные параметры, зная параметры байтовые и тип
        public void CreateStrOpcValue(TArchValue archVal, ref TStrArchValue strValue,  int Type)
        {

            int i = 0;

            // NumberMark stays 0 when the raw bytes are not a single number, so the numeric
            // formatting and decimal scaling further down are skipped.
            int NumberMark = 0; //признак числовой строки или нет

            // Any text that begins with this marker is later read as 0.
            string overFlowMark = "-----";

            // A parameter that is unused or not in the scheme gets empty texts, zero values,
            // record number 0 and configuration-error quality, and nothing else is read.
            if ( (!strValue._used) || ( !strValue._inScheme) )
            {
                for (i = 0; i < 5; i++)
                {
                    strValue._strValue[i] = "";
                    strValue._objValue[i] = 0.0;
                }
                strValue._ns = 0;
                strValue._quality = InSAT.OPC.OpcQuality.OPC_QUALITY_CONFIG_ERROR;
                return;
            }

            // The raw quality byte picks the outcome. Two codes end the method at once, one keeps
            // the value with a quality set by the record number, and any other byte counts as a
            // good reading whose width decides how it is shown.
            switch (archVal.m_quality)
            {
                case 0x0C://OUT_OF_ORDER
                    // The texts show the marker and the values stay zero. Returning here means
                    // these texts never reach the replacement by "0" below.
                    for (i = 0; i < 5; i++)
                    {
                        strValue._strValue[i] = overFlowMark;
                        strValue._objValue[i] = 0.0;
                    }
                    strValue._ns = archVal.m_ns;
                    strValue._quality = InSAT.OPC.OpcQuality.OPC_QUALITY_EGU_EXCEEDED;
                    return;
              
                case 0x04://NO_PARAM
                    for (i = 0; i < 5; i++)
                    {
                        strValue._strValue[i] = "";
                        strValue._objValue[i] = 0.0;
                    }
                    strValue._ns = archVal.m_ns;
                    // Clearing _inScheme here makes FillSingleStrValue blank the name and unit
                    // after this call returns.
                    strValue._inScheme = false;
                    strValue._quality = InSAT.OPC.OpcQuality.OPC_QUALITY_CONFIG_ERROR;
                    return;
              
                case 0x50://PARAM_CHANGE
                    strValue._ns = archVal.m_ns;
                    // Only a record number of 255 counts as good; any other keeps the value but
                    // marks it uncertain.
                    strValue._quality = (archVal.m_ns == 255) ? InSAT.OPC.OpcQuality.OPC_QUALITY_GOOD : InSAT.OPC.OpcQuality.OPC_QUALITY_UNCERTAIN;
                    NumberMark = 1;
                    break;
                default:
                    strValue._quality = InSAT.OPC.OpcQuality.OPC_QUALITY_GOOD;
                    NumberMark = 1;
                    // Widths 1, 2 and 4 are single numbers, width 10 holds five 16-bit words, and
                    // any other width marks the parameter unused.
                    switch (archVal.m_width)
                    {
                        case 1:
                        case 2:
                        case 4:
                            break;
                        case 10:
                            NumberMark = 0;
                            // For a width-10 value at any other index the texts are left as they
                            // are; later steps copy slot 0 and parse it.
                            if ( (Type != ItemAttributes.EntryTimes)&&(Type != ItemAttributes.EntryTimes + 1)) break;
                            Int16[] itms;
                            // The five words are stored both as numbers and as texts, each with
                            // its own label from val_name, so these five slots differ from one
                            // another.
                            itms = archVal._WordArray();
                            string[] val_name= {"Tбез пит.",
							            "T(G<Gmin)",
								        "T(G>Gmax)",
								        "Tнеиспр.",
								        "T(dt<2град С)"};
                            for (i = 0; i < 5; i++)
                            {
                                strValue._objValue[i] = (double)itms[i];
                                strValue._strValue[i] = String.Format("{0}", itms[i]);
                                strValue._strName[i] = val_name[i];
                            }                                
                            break;
                        default:
                            for (i = 0; i < 5; i++)
                            {
                                strValue._strValue[i] = "";
                                strValue._objValue[i] = 0.0;
                            }
                            strValue._ns = archVal.m_ns;
                            // Quality 0 equals OPC_QUALITY_BAD in TQuality. Clearing _used makes
                            // FillSingleStrValue blank the name and unit too.
                            strValue._quality = 0; // неверное качество
                            strValue._used = false;
                            return;
                    }
                    break;
            }

            if ((!strValue._used) || (!strValue._inScheme))
            {
                for (i = 0; i < 5; i++)
                {
                    strValue._strValue[i] = "";
                    strValue._objValue[i] = 0.0;
                }
                strValue._ns = 0;
                strValue._quality = InSAT.OPC.OpcQuality.OPC_QUALITY_CONFIG_ERROR;
                return;
            }
           

            if (NumberMark > 0)
            {
              // Only slot 0 is formatted here. One byte gives a number or a character, two bytes a
              // short, and four bytes a float for the listed types or a long otherwise.
              switch (archVal.m_width)
                {
                    case 1:
                        if (Type > 43)
                        {
                            // Character types give their one character as the text.
                            strValue._strValue[0] = archVal._Char().ToString();
                        }
                        else
                        {
                             strValue._strValue[0] = String.Format("{0}", archVal._Byte());
                        }
                        break;
                    case 2:
                        strValue._strValue[0] = String.Format("{0}", archVal._Short());
                        break;
                    case 4:
                        if ((Type == 19) || (Type == 20) || (Type == 21) || (Type == 41) || (Type == 42) || (Type == 43)||(Type == 48))
                        {
                            // float
                            strValue._strValue[0] = String.Format("{0}", archVal._Float());
                        }
                        else
                        {
                            strValue._strValue[0] = String.Format("{0}", archVal._Long());
                        }
                        break;
                }
            }
            // Integer readings with a nonzero m_sign_after_point get a decimal point that many
            // digits from the right, while the float types keep their text as formatted. For
            // example, "-1234" with 2 gives "-12.34", and "5" with 3 is padded to "005", becomes
            // ".005" and then "0.005".
            if ((archVal.m_sign_after_point != 0) && (NumberMark > 0) &&( Type != 19 ) && (Type != 20) && (Type != 21) && (Type != 41) && (Type != 42) && (Type != 43) && (Type != 48))
            {
                string tmp;
                tmp = strValue._strValue[0];
                bool neg;
                if (tmp.IndexOf("-") == -1) neg = false; else neg = true;
                tmp = tmp.Replace("-", "");
                short len;
                short after;
                len = (short)tmp.Length;
                after = archVal.m_sign_after_point;
                // Leading zeros make the digit count at least equal to the places after the point,
                // so the insert position below is never negative.
                for (i = 0; i < (after - len); i++)
                {
                    tmp = tmp.Insert(0, "0");
                }
                tmp = tmp.Insert(tmp.Length - after, ".");
                if (tmp.StartsWith(".")) tmp = tmp.Insert(0, "0");
                if (neg) tmp = tmp.Insert(0, "-");
                // The scaled text goes to all five slots.
                for (i = 0; i < 5; i++) strValue._strValue[i] = tmp;

           }
            // Except for the EntryTimes pair, whose five slots differ, slots 1 to 4 repeat slot 0.
            if ((Type != ItemAttributes.EntryTimes) && ( Type != ItemAttributes.EntryTimes + 1))
            for (i = 1; i < 5; i++)
            {
                strValue._strValue[i] = strValue._strValue[0];
            }

            for (i = 0; i < 5; i++)
            {
                // Texts that start with the overflow marker or ASSERT, and empty ones, become "0",
                // so the parse below gets a number.
                if ((strValue._strValue[i].StartsWith(overFlowMark)) || (strValue._strValue[i].StartsWith("ASSERT")) || (strValue._strValue[i] == ""))
                {
                    strValue._strValue[i] = "0";
                }
                // The point is replaced by a comma for the text; the value is parsed from it below
                // whatever the machine's culture.
                strValue._strValue[i] = strValue._strValue[i].Replace(".", ",");
            }
            // For the EntryTimes pair the numeric values are never parsed from text; with width 10
            // they were already set from the words above.
            if (Type == ItemAttributes.EntryTimes)
            {
                return;

            }
            if (Type == ItemAttributes.EntryTimes + 1)
            {
                return;

            }
            // For the EntryNS pair slot 0 is read as a flag: a single space gives 0, an asterisk
            // gives 1, and any other text gives 0.0.
            if ((Type == ItemAttributes.EntryNS) || (Type == ItemAttributes.EntryNS + 1))
            {
               if (strValue._strValue[0] == " ")
                {
                    for (i = 0; i < 5; i++)
                    {
                        strValue._objValue[i] = 0;
                    }
                    return;
                }
                if (strValue._strValue[0] == "*")
               {
                   for (i = 0; i < 5; i++)
                   {
                       strValue._objValue[i] = 1;
                   }
                   return;
               }
               for (i = 0; i < 5; i++)
               {
                   strValue._objValue[i] = 0.0;
               }
               return;

            }

            
               
            {
                // All other parameters parse slot 0 back with a point as the separator, so "0,005"
                // yields 0.005, and that value fills all five slots.
                double  val;
                // Throws if the text is not a number; the caller's catch then swallows the error
                // and the values are left as they are.
                val = double.Parse(strValue._strValue[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);


                for (i = 0; i < 5; i++)
                {
                    strValue._objValue[i] = val;
                }
                
                  
            }
        }
        //
        //Заполняет одно Строковое значение. Также карту элементов, вычисляет качество, достоверность
        public void FillSingleStrValue(TArchValue archVal, ref TStrArchValue strValue,int Type )
        {
            // Any exception, such as a failed parse, is swallowed, which leaves strValue with
            // whatever was set before it.
            try
            {
                string tmp = ConvertCharsToString(archVal.m_Name, 1251);
                for (int i = 0; i < 5; i++)
                {
                    strValue._strName[i] = tmp;
                }
                strValue._strMeasureUnit = ConvertCharsToString(archVal.m_MeasureUnit, 1251);
                strValue._used = archVal.m_Used;

                // _inScheme starts equal to _used on every call, so a parameter dropped from the
                // scheme earlier is checked again from the raw flag.
                strValue._inScheme = strValue._used;
                CreateStrOpcValue(archVal, ref strValue, Type);
                // CreateStrOpcValue can clear either flag. When it does, the name, unit and texts
                // are blanked too, while the values and quality stay as it set them.
                if ((!strValue._used) || (!strValue._inScheme))
                {
                    for (int i = 0; i < 5; i++)
                    {
                        strValue._strValue[i] = "";
                        strValue._strName[i] = "";
                    }
                    strValue._strMeasureUnit = "";
                }
            }
            catch
            {
            }
        }
        //конвертор массива char в строку. Необходимо потому что в .NET строка в кодировке Unicode
        //а Vkt7 использует ANSI
        public String ConvertCharsToString(char[] array, int CodePage) 
        {
            // Each char is cut to its low byte and the bytes are decoded with code page 1251, one
            // character per byte. Any exception, including a missing encoding, yields an empty
            // string.
            try
            {
                Encoding anEncoding = Encoding.GetEncoding(1251);
                byte[] bytes = new byte[array.Length];
                int i;
                for (i = 0; i < array.Length; i++)
                    bytes[i] = (byte)array[i];
                int charLength = anEncoding.GetDecoder().GetCharCount(bytes, 0, bytes.GetLength(0));
                char[] chars = new char[charLength];
                anEncoding.GetDecoder().GetChars(bytes, 0, bytes.GetLength(0), chars, 0);  
                String result = "";
                // Copying stops at the first zero character, so anything after a terminating zero
                // is dropped.
                for (i = 0; i < array.Length; i++)
                {
                    if (chars[i] == 0) break;
                    result += chars[i];
                }
                return result;
            }
            catch
            {
                return "";
            }
        }   
    }
}
