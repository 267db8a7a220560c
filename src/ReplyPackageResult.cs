namespace SelveTra
{
    /// <summary>
    /// 包返回值
    /// </summary>
    public enum ReplyPackageResult
    {
        /// <summary>
        /// 收到正确的返回值
        /// </summary>
        ok = 0,
        /// <summary>
        /// 屏不存在，或者距离太远
        /// </summary>
        scrInfoErr = 1,
         /// <summary>
        /// 收到错误的返回值
        /// </summary>
        recvErrResp = 2,
        /// <summary>
        /// 接收卡硬件异常（如flash异常等）
        /// </summary>
        hardwareExcp = 3,
        /// <summary>
        /// controller程序接收数据失败(根据S_AckModel的值，确定具体原因)
        /// </summary>
        lctRecvDataErr = 4,
        /// <summary>
        /// 发送升级文件失败
        /// </summary>
        lctRecvFileErr = 5,
        /// <summary>
        /// 接受卡不支持该功能
        /// </summary>
        notSupport = 6,
        /// <summary>
        /// 文件错误（打开文件失败，或者保存文件失败，或者文件为空，或文件不存在等）
        /// </summary>
        fileErr = 7,
        /// <summary>
        /// 参数错误
        /// </summary>
        paraErr = 8,
        /// <summary>
        /// 未知错误
        /// </summary>
        Failed = -1,
        /// <summary>
        /// Codes 9 to 11 are raised by this program itself, while 249 to 255 mirror status bytes
        /// reported by the receiving card.
        /// </summary>
        RaiseAnException = 9,//意外错误
        DataError = 10, //消息包结构错误
        Cancelled = 11, //用户自主取消
        //接收卡状态指示值
        fileSendNotExist = 249, //接收卡收到数据包，但不存在要发送的文件
        deviceSpaceNoEnough = 250, //设备空间不足,需要重新连接
        fileDataNotEnough = 251, //文件数据（bin文件、显示数据）未全部接收完毕，需要重新连接
        fileCrcErr = 252, //显存数据CRC校验错误
        createCheckCodeError = 253, //显存数据制作校验码失败
        unkonwn = 254, //未知错误
        /// <summary>
        /// 255 is the largest value that fits in one status byte, so these device codes stay within
        /// 0 to 255.
        /// </summary>
        timeout = 255, //超时
    }
}
