using System;

namespace RCComm
{
    /// <summary>
    /// 통신 Handler가 상속 받아 override 하는 기반 클래스
    /// </summary>
    public class RCCommBase
    {
        /// <summary>
        /// Return codes are distinct bits (1, 2, 4, 8), with 0 meaning success.
        /// </summary>
        public const int GP_NORMAL = 0;
        public const int GP_TM_OUT = 1;
        public const int GP_ERROR = 2;
        public const int GP_BRDNONE = 4;
        public const int GP_ERRCHECK = 8;

        /// <summary>
        /// Results of the handlers (RCC_*) and of RemoteControlMgr's requests (RC_*):
        /// RC_RESP means the instrument answered the error check with an error.
        /// </summary>
        public const int RCC_OK = GP_NORMAL;
        public const int RCC_ERR = GP_ERROR;
        public const int RC_SUCCESS = GP_NORMAL;
        public const int RC_ERROR = GP_ERROR;
        public const int RC_RESP = GP_ERRCHECK;

        /// <summary>
        /// Empty until a derived class records a failure; nothing here clears it on a later
        /// success.
        /// </summary>
        protected string m_strLastErrMsg = "";

        /// <summary>
        /// Last Error Message를 반환한다.
        /// </summary>
        public string LastErrMsg
        {
            get
            {
                return m_strLastErrMsg;
            }
        }


        /// <summary>
        /// Interface 초기화 (Device 초기화가 아님)
        /// </summary>
        /// <param name="strInitInfo">"VID,PID,(optional)"</param>
        /// <param name="OnlineSerialNo">Serial Number</param>
        /// <returns>성공 : 0, 오류 : != 0s</returns>
        public virtual int Init(string strInitInfo, out string OnlineSerialNo)
        {
            // The base keeps no connection and reports success with an empty serial number, so an
            // unconfigured handler behaves as a silent no-op.
            OnlineSerialNo = "";

            return GP_NORMAL;
        }

        /// <summary>
        /// Interface 연결 해제
        /// </summary>
        public virtual void End()
        {
        }

        /// <summary>
        /// All Clear
        /// </summary>
        public virtual int Clear()
        {
            // Derived classes that do not override Clear report success without doing anything.
            return GP_NORMAL;
        }

        /// <summary>
        /// Init에 사용된 Device에 string 형태의 데이터 전송
        /// </summary>
        /// <param name="strSendData">string 형태의 데이터</param>
        /// <returns>성공 : 0, 오류 :  != 0</returns>
        public virtual int SendStr(string strSendData)
        {
            return GP_NORMAL;
        }

        /// <summary>
        /// Init에 사용된 Device에서 string 형태의 데이터 수신
        /// </summary>
        /// <param name="strRecvData">수신 string 데이터</param>
        /// <returns>성공 : 0, 오류 : != 0</returns>
        public virtual int ReceiveStr(out string strRecvData)
        {
            // Out parameters get an empty value so callers never see null from the base.
            strRecvData = "";

            return GP_NORMAL;
        }

        /// <summary>
        /// Init에 사용된 Device에 Binary 형태의 데이터 전송
        /// </summary>
        /// <param name="byData">Binary데이터</param>
        /// <returns>성공 : 0, 오류 :  != 0</returns>
        public virtual int SendBinData(ref byte[] byData)
        {
            return GP_NORMAL;
        }

        /// <summary>
        /// Init에 사용된 Device에 string 형태의 데이터 질의
        /// </summary>
        /// <param name="strSendData">보낼 Command</param>
        /// <param name="strRecvData">return String</param>
        /// <returns>성공 : 0, 오류 : != 0</returns>
        public virtual int QueryStr(string strSendData, out string strRecvData)
        {
            strRecvData = "";

            return GP_NORMAL;
        }

        /// <summary>
        /// Init에 사용된 Device에서 Binary 형태의 데이터 수신
        /// </summary>
        /// <param name="binRecvData">수신 Binary 데이터</param>
        /// <returns>성공 : 0, 오류 : != 0</returns>
        public virtual int ReceiveBinData(out byte[] binRecvData)
        {
            // Gives an empty array, not null, so callers can read Length without a check.
            binRecvData = new byte[0];

            return GP_NORMAL;
        }

        // CoLab:10154 Status byte를 읽어옴
        public virtual int ReadStatusByte(ref byte status)
        {
            // The base reports a status of 0 with success, as no device is attached.
            status = 0;
            return GP_NORMAL;
        }
    }
}
