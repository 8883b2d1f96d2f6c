namespace EMParameter
{
    /// <summary>
    /// The axis parameters, Config/NcAxisConfig.xml, one entry per general NC axis.
    /// </summary>
    public static class ManagerNcAxisConfig
    {
        /// <summary>
        /// The ten general NC axes of the hardware file.
        /// </summary>
        public static int nMaxGeneralAxisCount = 10;

        public static NcAxisConfigPara NcAxisConfigPara = ConfigFile.Load<NcAxisConfigPara>("NcAxisConfig.xml");
    }

    public class NcAxisConfigPara
    {
        public StandardNCAxisCtrlParas[] standardNCAxisCtrlParasArr2;
    }

    public class StandardNCAxisCtrlParas
    {
        public int nAxisZHomeSignalType;
        public double AfterbackSetPostion;
        public int nAxisHomeMode;
        public double HomeBackDistance;
        public double sAxisJogControlVel;
        public double sAxisJogControlQuickVel;
        public double DD_AXIS_MAX_TORQUE;
        public double sAxisVel;
        public double sAxisAcc;
        public double sAxisDece;
        public double sAxisJerk;
        public double sHomeSearchVelocity;
        public int nAxisLimitsignallogic;
        public int nNegLimitsignallogic;
        public string strAxisLabel;
    }
}
