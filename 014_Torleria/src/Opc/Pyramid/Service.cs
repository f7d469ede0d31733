/*
 * Static helpers that decode numbers and text from received byte buffers. Each GetAndReverse
 * method copies a fixed-size slice, reverses it with ReverseBytes and hands it to BitConverter, so
 * the buffer holds values in the byte order opposite to the machine's. ConvertCharsToString turns
 * a NUL-terminated character array into a string through code page 1251.
 */
using System;
using System.Text;
using InSAT.MasterOpc.Common;

namespace Torleria.Opc.Pyramid
{
    class Service
    {        
        public Service()
        {            
        }

        public static void ReverseBytes(byte[] array, int startIdx, int length, IServices Service)
        {
            try
            {
                // Fills a temporary array with the range mirrored end to end, then writes it back:
                // for startIdx 2 and length 3, the bytes at 2, 3, 4 become those from 4, 3, 2. Any
                // failure, such as a range past the array end, surfaces as UserException.
                byte[] reversed = new byte[length];
                Array.Copy(array, startIdx, reversed, 0, length);
                for (int i = 0; i < length; i++)
                {
                    reversed[i] = array[length - 1 - i + startIdx];
                }
                Array.Copy(reversed, 0, array, startIdx, length);
            }
            catch
            {
                throw new UserException("ReverseBytes", Service);
            }
        }

        public static float GetAndReverseSingleFromArray(byte[] buffer, int offset, IServices Service)
        {
            byte[] array = new byte[4];
            Array.Copy(buffer, offset, array, 0, array.GetLength(0));
            ReverseBytes(array, 0, 4, Service);
            return BitConverter.ToSingle(array, 0);
        }

        public static UInt16 GetAndReverseUshortFromArray(byte[] buffer, int offset, IServices Service)
        {
            byte[] array = new byte[2];
            Array.Copy(buffer, offset, array, 0, array.GetLength(0));
            ReverseBytes(array, 0, 2, Service);
            // The signed read keeps all 16 bits, so the cast yields the unsigned value: buffer
            // bytes 0x01 0x02 become 0x02 0x01, which a little-endian machine reads as 0x0102, or
            // 258.
            return (UInt16)BitConverter.ToInt16(array, 0);
        }

        public static int GetAndReverseIntFromArray(byte[] buffer, int offset, IServices Service)
        {
            byte[] array = new byte[4];
            Array.Copy(buffer, offset, array, 0, array.GetLength(0));
            ReverseBytes(array, 0, 4, Service);
            return BitConverter.ToInt32(array, 0);
        }

        public static double GetAndReverseDoubleFromArray(byte[] buffer, int offset, IServices Service)
        {
            byte[] array = new byte[8];
            Array.Copy(buffer, offset, array, 0, array.GetLength(0));
            ReverseBytes(array, 0, 8, Service);
            return BitConverter.ToDouble(array, 0);
        }

        public static string ConvertCharsToString(char[] array, int CodePage, IServices Service)
        {
            try
            {
                Encoding encoding = Encoding.GetEncoding(1251);
                byte[] bytes = new byte[array.Length];
                for (int i = 0; i < array.Length; i++)
                {
                    // Each char keeps only its low byte, so the input must hold raw single-byte
                    // codes.
                    bytes[i] = (byte)array[i];
                }
                int charCount = encoding.GetDecoder().GetCharCount(bytes, 0, bytes.GetLength(0));
                char[] chars = new char[charCount];
                encoding.GetDecoder().GetChars(bytes, 0, bytes.GetLength(0), chars, 0); 

                string text = "";
                for (int j = 0; j < array.Length; j++)
                {
                    // Stops at the first NUL; with a single-byte code page the decoded array is as
                    // long as the input.
                    if (chars[j] == '\0')
                    {
                        break;
                    }
                    text += chars[j];
                }
                return text;
            }
            catch
            {
                return "";
            }
        }
    }
}
