/*
 * UDP request/response client for one remote endpoint. InitSocket must run first: it stores the
 * address, timeout and retry count, creates a datagram socket and connects it to the endpoint.
 * SendEndRecieve then sends a request and waits for a reply, repeating up to the retry count, and
 * accepts a reply only when its last two bytes match a CRC16 of the rest. Send and Recieve report
 * failures as RetCode values and log them unless _QuitByUser is set.
 */
using System;
using System.Windows.Forms;
using InSAT.MasterOpc.Common;
using System.Net;
using System.Net.Sockets;

namespace Torleria.Opc.Pyramid
{
    public class SocketEx
    {
        private Socket _Socket = null;
        private string _ip = "";
        private int _port = 0;
        /// <summary>
        /// Receive timeout in milliseconds, applied as the socket's ReceiveTimeout; once it
        /// elapses, a pending receive is reported as a timeout.
        /// </summary>
        private int _recieve_time = 3000;
        private int _try_cnt = 5;
        private IPEndPoint _EndPoint = null;
        private IServices _Services = null;
        /// <summary>
        /// Set to 1 only after a successful InitSocket; SendEndRecieve refuses to run while it is
        /// 0.
        /// </summary>
        private int _WasInited = 0;
        public bool _QuitByUser = false;

        public enum RetCode
        {
            fSUCCESS = 0,
            fTIMEOUT = 1,
            fERROR = 2,
            fUSER_BREAK = 3,
            fBAD_CRC = 4,
        }    

        public SocketEx(IServices Services)
        {
            _Services = Services;
        }

        public int InitSocket(string ip, int port, int recieve_time, int try_cnt)
        {
            try
            {
                _ip = ip;
                _port = port;
                _recieve_time = recieve_time;
                _try_cnt = try_cnt;
                _EndPoint = new IPEndPoint(System.Net.IPAddress.Parse(ip), port);
                _Socket = new Socket(_EndPoint.Address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                _Socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _recieve_time);
                // Connect on a datagram socket sends no packet; it sets the default remote
                // endpoint and marks the socket as connected.
                _Socket.Connect(_EndPoint);
                _QuitByUser = false;
                if (_Socket.Connected)
                {
                    _WasInited = 1;
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                _Services.Logger.AddMessage("Ошибка при инициализации сокета: " + ex.Message);
                return 0;
            }
        }


        private RetCode Send(byte[] out_buffer)
        {
            try
            {                
                _Socket.SendTo(out_buffer, _EndPoint);
                return RetCode.fSUCCESS;
            }
            catch (Exception ex)
            {
                if (!_QuitByUser)
                {                    
                    _Services.Logger.AddMessage("Ошибка выполнения SocketEx::Send(!): " + ex.Message);
                    return RetCode.fERROR;          
                }

                return RetCode.fERROR;          
            }
        }
               

        private RetCode Recieve(ref byte[] in_buffer)
        {            
            try
            {                                
                // A fresh 1000-byte buffer is used on each call, and in_buffer is replaced with an
                // exact-length copy only when data arrives, so after a timeout or error it keeps
                // its previous contents.
                IPEndPoint EP = new IPEndPoint(this._EndPoint.Address, this._port);
                EndPoint remote = EP;
                byte[] arRecv = new byte[1000];

                int len = _Socket.ReceiveFrom(arRecv, ref remote);
                if (len > 0)
                {
                    EP = (IPEndPoint)remote;
                    in_buffer = new byte[len];
                    Array.Copy(arRecv, 0, in_buffer, 0, len);               
                    return RetCode.fSUCCESS;        
                }
                
                return RetCode.fTIMEOUT;
            }
            catch (SocketException ex)
            {
                // 10060 is the Winsock timeout error raised when ReceiveTimeout expires, so it is
                // treated as an ordinary timeout and is not logged.
                if (ex.ErrorCode == 10060)
                {
                    return RetCode.fTIMEOUT;        
                }

                if (!_QuitByUser)
                {                    
                    _Services.Logger.AddMessage("Ошибка выполнения SocketEx::Recieve(!): " + ex.Message);
                    return RetCode.fERROR;        
                }

                return RetCode.fERROR;        
            }
            catch (Exception ex)
            {
                if (!_QuitByUser)
                {                    
                    _Services.Logger.AddMessage("Ошибка выполнения SocketEx::Recieve(!): " + ex.Message);
                    return RetCode.fERROR;          
                }

                return RetCode.fERROR;          
            }
        }


        public RetCode SendEndRecieve(byte[] out_buffer, ref byte[] in_buffer)
        {            
            RetCode rc = RetCode.fTIMEOUT;
            if (_WasInited == 0)
            {                
                _Services.Logger.AddMessage("Не был произведен вызов метода SocketEx::InitSocket");
                return RetCode.fERROR;          
            }

            // Each attempt resends the request. With _try_cnt 5 and no replies, five requests go
            // out and the result is fTIMEOUT; with _try_cnt 0, nothing is sent and fTIMEOUT is
            // returned at once.
            for (int i = 0; i < _try_cnt; i++)
            {
                rc = Send(out_buffer);
                if (rc != RetCode.fSUCCESS)
                {              
                    return rc;        
                }

                rc = Recieve(ref in_buffer);
                switch (rc)
                {
                   case RetCode.fSUCCESS:
                   {
                       // A reply shorter than two bytes carries no CRC and is treated like a
                       // timeout: it is retried and, after the last attempt, ends as fTIMEOUT.
                       if (in_buffer.Length >= 2)
                       {
                            UInt16 crc, buffer_crc;
                            // The CRC covers every byte but the last two, and the stored CRC is
                            // read in machine byte order, so on a little-endian host its low byte
                            // comes first in the reply.
                            crc = Torleria.Service.CommPortEx.Crc16(in_buffer, (ulong)in_buffer.Length - 2);
                            buffer_crc = BitConverter.ToUInt16(in_buffer, in_buffer.Length - 2);
                            if (crc == buffer_crc) 
                            {                            
                                return RetCode.fSUCCESS;
                            }
                            else
                            {
                                // A bad CRC on an earlier attempt falls through to the break and
                                // triggers a resend; only the last attempt reports fBAD_CRC.
                                if (i == _try_cnt - 1)
                                {                                
                                    return RetCode.fBAD_CRC;
                                }
                            }
                       }
                       break;
                   }
                   case RetCode.fERROR:
                   {                                  
                        return RetCode.fERROR;
                   }
                   case RetCode.fUSER_BREAK:
                   {                                  
                        return RetCode.fUSER_BREAK;
                   }
                }            
            }

            return RetCode.fTIMEOUT;
        }



    }
}
