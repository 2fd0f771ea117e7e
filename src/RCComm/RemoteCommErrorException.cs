using System;

namespace RCComm
{
    /// <summary>
    /// 장비의 Error message 처리용 class
    /// </summary>
    public class RemoteCommErrorException : Exception
    {
        /// <summary>
        /// RemoteCommErrorException 생성자
        /// </summary>
        public RemoteCommErrorException()
        {}


        /// <summary>
        /// RemoteCommErrorException 생성자
        /// </summary>
        /// <param name="title">통신오류의 제목</param>
        /// <param name="message">통신오류의 상세사항</param>
        public RemoteCommErrorException(string title, string message)
            : base(message)
        {
            // Set only through the constructors; the parameterless constructor leaves the title
            // empty.
            guidetitle = title;
        }
        /// <summary>
        /// RemoteCommErrorException 생성자
        /// </summary>
        /// <param name="title">통신오류의 제목</param>
        /// <param name="message">통신오류의 상세사항</param>
        /// <param name="disconnect">통신오류로 인한 연결끊김</param>
        public RemoteCommErrorException(string title, string message, bool disconnect)
            : base(message)
        {
            guidetitle = title;
            // Only this constructor can mark the error as having dropped the connection; the
            // others leave it false.
            comm_disconnect = disconnect;
        }

        /// <summary>
        /// 통신오류의 Guide title
        /// </summary>
        public string GuideTitle
        {
            get
            {
                return guidetitle;
            }
        }
        /// <summary>
        /// Starts as an empty string so GuideTitle never returns null unless a null title is
        /// passed.
        /// </summary>
        private  string guidetitle = "";

        /// <summary>
        /// 통신오류로 인한 연결끊김
        /// </summary>
        public bool CommDisconnect
        {
            get
            {
                return comm_disconnect;
            }
        }
        /// <summary>
        /// Defaults to false, meaning the connection is treated as still open.
        /// </summary>
        private bool comm_disconnect= false;
    }
}
