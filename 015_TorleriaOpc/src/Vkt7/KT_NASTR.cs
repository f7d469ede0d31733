/*
 * Decodes the device's 16-byte settings block into public fields, from either a byte or an sbyte
 * buffer. The sbyte overload copies each element to a byte array and delegates. _IsUnknown stays
 * true until a decode finishes.
 */
using System;

namespace Torleria.Opc.Vkt7
{
    // Структура КТ_НАСТР
    internal class KT_NASTR
    {
        #region Constants

        public const int ORGAN_CODE_LENGTH_VKT7 = 8;
        public const int Vkt7ServiceInfoLength = 16;

        #endregion

        #region Fields

        public byte DeviceNumNet;
        public short[] MeasuredCircuit = new short[2];
        public byte[] OrganCode = new byte[ORGAN_CODE_LENGTH_VKT7];
        public byte Vers = 0;
        public byte DateEndmon;
        public byte VersDev;
        public bool _IsUnknown = true; // true - если структура не заполнена c устройства   

        #endregion

        public KT_NASTR()
        {
            // Заполнить нулями
            for (int i = 0; i < OrganCode.GetLength(0); i++)
                OrganCode[i] = 0;

            for (int i = 0; i < MeasuredCircuit.GetLength(0); i++)
                MeasuredCircuit[i] = 0;
        }
        public void FillByArray(byte[] array, int startInd)
        {
            // The check is on the whole array, not on the part after startInd. The layout below
            // takes 1+2×2+8+1+1+1 = 16 bytes, so it fits exactly only when startInd is 0.
            if (array.GetLength(0) != Vkt7ServiceInfoLength)
                throw new UserException("Размер переданного массива не соответствует размеру структуры настроек!", null);

            int i = 0;
            Vers = array[startInd];
            startInd++;
            for (i = 0; i < MeasuredCircuit.GetLength(0); i++)
            {
                // Each circuit value is a 16-bit word in BitConverter's host byte order.
                MeasuredCircuit[i] = BitConverter.ToInt16(array, startInd);
                startInd += 2;
            }
            for (i = 0; i < OrganCode.GetLength(0); i++)
            {
                OrganCode[i] = array[startInd];
                startInd++;
            }
            DeviceNumNet = array[startInd];
            startInd++;
            DateEndmon = array[startInd];
            startInd++;
            VersDev = array[startInd];
            startInd++;
            // Set last, so a throw from the length check or an index past the end leaves the flag
            // true.
            _IsUnknown = false;
        }
        public void FillByArray(sbyte[] sarray, int startInd)
        {
            byte[] array = new byte[sarray.GetLength(0)];
            for (int i = 0; i < sarray.GetLength(0); i++)
                array[i] = (byte)sarray[i];
            FillByArray(array, startInd);
        }
    }
}
