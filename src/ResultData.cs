namespace SelveTra
{ 
    /// <summary>
    /// Pairs the reply packet result with a message for the caller.
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 返回的红外报文
        /// </summary>
        public ReplyPackageResult ReplyPackageResult;
        /// <summary>
        /// 提示信息
        /// </summary>
        public string ResultMsg;
    }
}
