/*
 * Exposes settings through static methods that all forward to one shared Config instance, built
 * once from LctConfig\Config.xml under the startup folder with a built-in table of keys and
 * default strings.
 */
using System.Windows.Forms;

namespace SelveTra.Config
{
    /// <summary>
    /// 注意!!!
    /// 使用config时保证用的是这个对象！！！！！！！！（不然其他该文件引用的地方的对象永远是旧值）
    ///                                           （最好放外面初始化，每个程序初始化一个否则会有一大堆报错）
    /// </summary>

    public sealed class Config : BaseConfig
    {
        public Config(string _xmlpath) : base(_xmlpath, configArray)
        {
        }

        /// <summary>
        /// Reads from the single shared instance, so every caller sees the same current values.
        /// </summary>
        public static string GetSetting(string key)
        {
            return s_configs.GetValue(key);
        }

        public static void SetSetting(string key, string value)
        {
            s_configs.SetValue(key, value);
        }

        public static void RefreshConifgs()
        {
            s_configs._RefreshConifgs();
        }

        private static string[,] configArray = { 
                {"IsNeedSendGammaToScanner","0"}, //向四代卡发视频时是否需要发gamma表
                {"IsShowDebugLog","0"},           //是否显示调试信息
                {"SenderMaxNumber","20"},         //单个模组log里，发送卡的最大数量
                {"NetPortMaxNumber","32"},        //单张发送卡上网口最大数量
                {"ScanBdMaxNumber","1024"},       //单张发送卡负载的最大箱体数量
                {"NeedShowContinueRunExMessage","Nova.Net.Tcp.ActiveConnectInfo.SavePartialFileInfo"}, //需要显示传输中断提示信息
                {"ReserveMemoryForCoefUpload","2000"}       // 生成数据信息需要除去最大可分配内存的值  /M
            };

        /// <summary>
        /// Static initializers run in textual order, so configArray is already set when this call
        /// passes it to the base; placing this field above it would pass null.
        /// </summary>
        private static Config s_configs = new Config(string.Format("{0}\\{1}", Application.StartupPath, "LctConfig\\Config.xml"));
    }
}
