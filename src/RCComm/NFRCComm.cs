using System;
using System.Collections.Generic;
using MELTETIX.Comm;

namespace RCComm
{
    /// <summary>
    /// NFRCComm를 사용하는 RCCommBase를 상속받은 클래스
    /// </summary>
    internal class NFRCComm : RCCommBase
    {
        private USBTMCDriver m_Driver = new USBTMCDriver(); // CoLab:10154 NF.Comm의 Driver를 사용할 수 있도록 선언
        private bool m_IsOpen;

        public NFRCComm()
        {
        }
        
        /// <summary>
        /// 장비 초기화
        /// </summary>
        /// <param name="strInitInfo">장비 초기화 정보</param>
        /// <param name="OnlineSerialNo">장비의 시리얼번호</param>
        /// <returns>성공 : 0, 오류 : != 0</returns>
        public override int Init(string strInitInfo, out string OnlineSerialNo)
        {
            // Closes any connection left from an earlier Init, so calling Init again reopens
            // instead of leaking the previous session.
            End();
            OnlineSerialNo = "";

            try
            {
                string strConnString;

                // CoLab:10154 제목이 "VendorID,ProductID,SerialNumber"로 변경되어 입력되는 정보가 변경되었음
                string[] str = strInitInfo.Split(',');

                // Vendor and product IDs are both required; a string such as "0x0D4A" with no
                // comma fails here and only this branch sets LastErrMsg.
                if (str == null || str.Length < 2)
                {
                    m_strLastErrMsg = string.Format("Parameter Error ({0})", strInitInfo);
                    Console.WriteLine("[NFRCComm] Initial Error! ({0})", m_strLastErrMsg);
                    return GP_ERROR;
                }

                // A missing or empty third field means no serial was given, so the first attached
                // unit matching the vendor and product IDs is used.
                if (str.Length < 3 || str[2] == "")
                {
                    List<string> ltStr = new List<string>();
                    // On lookup failure or an empty list Init returns GP_ERROR without setting
                    // LastErrMsg.
                    if (false == ResorceManager.GetCommResList(str[0], str[1], ref ltStr))
                    {
                        return GP_ERROR;
                    }

                    if (ltStr.Count <= 0)
                    {
                        return GP_ERROR;
                    }

                    // CoLab:10154 예전에는 Resouce Name에 "::" 모두 필요하였으나 최근에는 VID::PID::SerialNumber만 필요하여 얻어낸 SerialNumber를 활용하여 Connection String을 작성해 줌
                    strConnString = string.Format("USB0::{0}::{1}::{2}::INSTR", str[0], str[1], ltStr[0]);
                    // The caller learns which unit was picked through OnlineSerialNo, because it
                    // was not named in the input.
                    OnlineSerialNo = ltStr[0];
                }
                else
                {
                    // For input "A,B,S1" the resource string becomes "USB0::A::B::S1::INSTR".
                    strConnString = string.Format("USB0::{0}::{1}::{2}::INSTR", str[0], str[1], str[2]);
                    OnlineSerialNo = str[2];
                }

                // If Open throws, m_IsOpen stays false and End will not try to close this session.
                m_Driver.Open(strConnString);
                // Set only after Open returns, so End calls Close only for a session that was
                // really opened.
                m_IsOpen = true;

                return GP_NORMAL;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }

        /// <summary>
        /// 장비 연결 해제
        /// </summary>
        public override void End()
        {
            try
            {
                // The flag is the only record of whether the driver is open, so it must track
                // every Open and Close.
                if (m_IsOpen)   // USBTMC에서는 현재 상태가 Open인지 Close 조사하는 방법이 없어서 추가하게 된 부분
                {
                    m_Driver.Close();
                }
                // Cleared even when nothing was open, keeping End safe to call repeatedly.
                m_IsOpen = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// RC&C쪽으로 명령을 보냄 (현재는 SCPI queary)
        /// </summary>
        /// <param name="strSendData">보내질 string 명령어</param>
        /// <returns>성공 : 0, 오류: != 0</returns>
        public override int SendStr(string strSendData)
        {
            try
            {
                m_Driver.Write(strSendData);
                return GP_NORMAL;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }

        /// <summary>
        /// RC&C에서 응답을 읽어옴
        /// </summary>
        /// <param name="strRecvData">읽을 string 응답</param>
        /// <returns>성공 : 0, 오류: != 0</returns>
        /// <remarks>Read::Blocking mode로 구동 중임</remarks>
        public override int ReceiveStr(out string strRecvData)
        {
            strRecvData = "";

            try
            {
                strRecvData = m_Driver.Read(); //Response는 항상 텍스트 형식만 사용함
                // Returns 0, the same value as GP_NORMAL.
                return 0;  // CoLab:10154 원래는 0 반환이 누락 되었음
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }

        // Binary 데이터를 Write해준다./////////////////////////////////////////////////////////////
        public override int SendBinData(ref byte[] byData)
        {
            try
            {
                // The array is passed by reference straight to the driver.
                m_Driver.Write(ref byData);
                return GP_NORMAL;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }

        // Data를 Write하고 string 응답을 Read해온다. ///////////////////////////////////////////////
        public override int QueryStr(string strSendData, out string strRecvData)
        {
            strRecvData = "";

            try
            {
                // The reply is read right after the write on the same session, so no other command
                // can slip in between.
                m_Driver.Write(strSendData);
                strRecvData = m_Driver.Read();
                return GP_NORMAL;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }

        // CoLab:10154 StatusByte를 읽어옴
        public override int ReadStatusByte(ref byte status)
        {
            try
            {
                status = m_Driver.ReadStatusByte();
                return GP_NORMAL;
            }
            catch (Exception ex)
            {
                // On failure the caller's byte is reset to 0 rather than keeping a stale value.
                status = 0;
                Console.WriteLine(ex.Message);
            }

            return GP_ERROR;
        }
    }
}
