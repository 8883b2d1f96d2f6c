/*
 * Checks that the Config files deserialize into the values the program reads. It also checks that
 * translation returns the file's text, or else the key after its first dot.
 */
using DTMachinePara;
using EMParameter;
using EMTranslation;
using Xunit;

namespace CustomerMachine.Tests
{
    public class ConfigFileTests
    {
        [Fact]
        public void ParameterFilesLoadAsTheDownloadReadsThem()
        {
            StandardNCAxisCtrlParas[] axes = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2;
            Assert.True(axes.Length >= ManagerNcAxisConfig.nMaxGeneralAxisCount);
            Assert.Equal("X", axes[0].strAxisLabel);
            Assert.Equal(100, axes[0].sAxisVel);
            Assert.Equal(3, axes[0].nAxisHomeMode);
            Assert.True(HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis1);
            Assert.False(HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis10);
            Assert.Equal(30, dTMachinePara.dFeedVel);
        }

        [Fact]
        public void TranslationGivesTheFileTextElseTheKeyAfterItsFirstDot()
        {
            Assert.Equal(", located to ", LM.Inst.GTT("Log.定位到"));
            // This key is not in the file, so only the part before its first dot is dropped and
            // the second dot is kept.
            Assert.Equal("未知.文本", LM.Inst.GTT("Log.未知.文本"));
        }
    }
}
