/*
 * Hosts a WPF axis page and turns its button callbacks into PLC writes. Each write is an 11-slot
 * array in which only the chosen axis slot is set. The constructor hands five handlers (plus,
 * minus, stop, locate, home) to the shared DataSourceHelper.DataSource. The designer-enabled timer
 * keeps the shared position array fresh, and the inch moves add to that array. Static
 * DownloadParameterToPLC copies per-axis settings from ManagerNcAxisConfig, fills AxisOpenArr from
 * the hardware config and writes everything to the PLC. UpdateAxisLabel reads AxisOpenArr, so it
 * only shows labels for axes that a download has marked open.
 */
using DTMachinePara;
using EMLoggerOp;
using EMParameter;
using EMTranslation;
using System;
using System.Windows.Forms.Integration;
using WpfControls;
using System.Windows.Forms;
using EMCommunication;
using System.Threading;

namespace CustomerMachine
{
    public partial class AxisControl : UserControl
    {
        /// <summary>
        /// One open flag per axis slot, shared by all instances. GetHDinfo fills slots 0 to 9 and
        /// nothing here sets slot 10, so it stays false. The whole array is sent to the PLC as
        /// g_bOpenAxisControlArr.
        /// </summary>
        public static bool[] AxisOpenArr = new bool[11];

        /// <summary>
        /// Wires this instance's handlers into the shared data source. If several AxisControl
        /// instances exist, the last one constructed owns the callbacks.
        /// </summary>
        public AxisControl()
        {
            InitializeComponent();
            DataSourceHelper.DataSource.NCAxisGeneralPlus = NCAxisGeneralPlus;
            DataSourceHelper.DataSource.NCAxisGeneralMinus = NCAxisGeneralMinus;
            DataSourceHelper.DataSource.NCAxisGeneralStop = NCAxisGeneralStop;
            DataSourceHelper.DataSource.NCAxisGeneralLocation = NCAxisGeneralLocation;
            DataSourceHelper.DataSource.NCAxisGeneralHome = NCAxisGeneralHome;
            // The page gets the static flag array as it stands at construction. If
            // DownloadParameterToPLC has not run yet, every flag is still false.
            ncAxisGeneralPage1.AddSubForm(AxisOpenArr);//使用xaml做分页
        }

        /// <summary>
        /// Only slot Num is true, and the other axes' home-enable entries are written false in the
        /// same call. Num outside 0 to 10 throws IndexOutOfRangeException.
        /// </summary>
        private void NCAxisGeneralHome(int Num)
        {
            bool[] HomeEnable = new bool[11];
            HomeEnable[Num] = true;
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(HomeEnable, "g_bAxisHomeEnableArr");
        }

        /// <summary>
        /// With inch mode on for the axis, it makes an absolute move by the inch distance. For
        /// example, position 12.5 with inch 0.5 gives target 13.0 at dFeedVel. With inch mode off,
        /// it sets jog forward for that axis only.
        /// </summary>
        private void NCAxisGeneralPlus(int Num)
        {
            if (DataSourceHelper.DataSource.bInchChecked[Num])
            {
                double[] AbsPosition = new double[11];
                // The base position is the last value the timer read, so the target is relative to
                // that sample, not to a live reading.
                AbsPosition[Num] = DataSourceHelper.DataSource.dInchText[Num] + DataSourceHelper.DataSource.dNCAxisGeneralPos[Num];
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsPosition, "g_dAxisAbsPositionArr");
                double[] AbsVelocity = new double[11];
                AbsVelocity[Num] = dTMachinePara.dFeedVel;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsVelocity, "g_dAxisAbsVelocityArr");
                // Target and velocity are written before the execute flag, with a 20 ms pause
                // between them. The pause blocks the calling thread.
                Thread.Sleep(20);
                bool[] AbsExecute = new bool[11];
                AbsExecute[Num] = true;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsExecute, "g_bAXisAbsExecuteArr");
                EMLogger.LogInfoSystemOperation("FormAxisControl==>NCAxisGeneralPlus()==>" + LM.Inst.GTT("Log.用户点了轴") + Num + LM.Inst.GTT("Log.寸动距离") + DataSourceHelper.DataSource.dInchText[Num]);
            }
            else
            {
                // Jog forward stays set until NCAxisGeneralStop writes an all-false array.
                bool[] JogForwardEnable = new bool[11];
                JogForwardEnable[Num] = true;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(JogForwardEnable, "g_bAxisJogForwardEnableArr");
            }


        }
        /// <summary>
        /// Mirror of NCAxisGeneralPlus with the inch distance subtracted. For example, position
        /// 12.5 with inch 0.5 gives target 12.0. The else branch sets jog backward instead.
        /// </summary>
        private void NCAxisGeneralMinus(int Num)
        {
            if (DataSourceHelper.DataSource.bInchChecked[Num])
            {
                double[] AbsPosition = new double[11];
                AbsPosition[Num] = DataSourceHelper.DataSource.dNCAxisGeneralPos[Num] - DataSourceHelper.DataSource.dInchText[Num];
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsPosition, "g_dAxisAbsPositionArr");
                double[] AbsVelocity = new double[11];
                AbsVelocity[Num] = dTMachinePara.dFeedVel;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsVelocity, "g_dAxisAbsVelocityArr");
                Thread.Sleep(20);
                bool[] AbsExecute = new bool[11];
                AbsExecute[Num] = true;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsExecute, "g_bAXisAbsExecuteArr");
                EMLogger.LogInfoSystemOperation("FormAxisControl==>NCAxisGeneralMinus()==>" + LM.Inst.GTT("Log.用户点了轴") + Num + LM.Inst.GTT("Log.寸动距离") + DataSourceHelper.DataSource.dInchText[Num]);
            }
            else
            {
                bool[] JogBackwardEnable = new bool[11];
                JogBackwardEnable[Num] = true;
                ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(JogBackwardEnable, "g_bAxisJogBackwardEnableArr");
            }

        }
        /// <summary>
        /// Num is not used. Both jog arrays are written all false, which stops jogging on every
        /// axis at once. Absolute-move and home flags are not written here.
        /// </summary>
        private void NCAxisGeneralStop(int Num)
        {
            bool[] JogForwardEnable = new bool[11];
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(JogForwardEnable, "g_bAxisJogForwardEnableArr");
            bool[] JogBackwardEnable = new bool[11];
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(JogBackwardEnable, "g_bAxisJogBackwardEnableArr");
        }
        /// <summary>
        /// Absolute move to the typed position dLocationText[Num] at dFeedVel. It uses the same
        /// order as the inch moves: position, velocity, a 20 ms pause, then execute.
        /// </summary>
        private void NCAxisGeneralLocation(int Num)
        {
            double[] AbsPosition = new double[11];
            AbsPosition[Num] = DataSourceHelper.DataSource.dLocationText[Num];
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsPosition, "g_dAxisAbsPositionArr");
            double[] AbsVelocity = new double[11];
            AbsVelocity[Num] = dTMachinePara.dFeedVel;
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsVelocity, "g_dAxisAbsVelocityArr");
            Thread.Sleep(20);
            bool[] AbsExecute = new bool[11];
            AbsExecute[Num] = true;
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AbsExecute, "g_bAXisAbsExecuteArr");
            EMLogger.LogInfoSystemOperation("FormAxisControl==>NCAxisGeneralLocation()==>" + LM.Inst.GTT("Log.用户点了轴") + Num + LM.Inst.GTT("Log.定位到") + DataSourceHelper.DataSource.dLocationText[Num]);
        }

        /// <summary>
        /// Copies ten hardware-config flags into AxisOpenArr slots 0 to 9. Slot 10 is left
        /// untouched.
        /// </summary>
        static void GetHDinfo()
        {
            AxisOpenArr[0] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis1;
            AxisOpenArr[1] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis2;
            AxisOpenArr[2] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis3;
            AxisOpenArr[3] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis4;
            AxisOpenArr[4] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis5;
            AxisOpenArr[5] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis6;
            AxisOpenArr[6] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis7;
            AxisOpenArr[7] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis8;
            AxisOpenArr[8] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis9;
            AxisOpenArr[9] = HDInfoConfig.ParaDatas.bIsConfigGeneralNCaxis10;
        }
        /// <summary>
        /// Builds every per-axis parameter array from the NC axis config and writes them all to the
        /// PLC. Slots at or beyond nMaxGeneralAxisCount keep their default values, 0 or false. A
        /// count above 11 would overflow these arrays.
        /// </summary>
        public static void DownloadParameterToPLC()
        {
            short[] Axishomesignal = new short[11];
            double[] AxisHomeArr = new double[11];
            short[] Axishomemodel = new short[11];
            double[] HomeOffsetArr = new double[11];
            double[] AxisJogVelArr = new double[11];
            double[] AxisJogQuickVelArr = new double[11];
            double[] sMaxCurrentsArr = new double[11];
            double[] VelArr = new double[11];
            double[] AccArr = new double[11];
            double[] DeceArr = new double[11];
            double[] JerkArr = new double[11];
            double[] sHomeSearchVelocityArr = new double[11];
            bool[] ArrnHighLimittsignallogic = new bool[11];
            bool[] ArrnLowLimittsignallogic = new bool[11];
            // Each iteration copies one axis's config entry into slot i of every array. Home
            // signal type and home mode are narrowed to short.
            for (int i = 0; i < ManagerNcAxisConfig.nMaxGeneralAxisCount; i++)
            {
                Axishomesignal[i] = (short)ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].nAxisZHomeSignalType;//轴回零信号
                AxisHomeArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].AfterbackSetPostion;//轴回零后设置位置
                Axishomemodel[i] = (short)ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].nAxisHomeMode;//轴回零模式
                HomeOffsetArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].HomeBackDistance;//轴回零偏移量
                AxisJogVelArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisJogControlVel;//轴点动速度
                AxisJogQuickVelArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisJogControlQuickVel;//轴点动快速速度
                sMaxCurrentsArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].DD_AXIS_MAX_TORQUE;//轴最大扭矩
                VelArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisVel;//轴速度
                AccArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisAcc;//轴加速度
                DeceArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisDece;//轴减速度
                JerkArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sAxisJerk;//轴加加速度
                sHomeSearchVelocityArr[i] = ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].sHomeSearchVelocity;//回零速度
                // Convert.ToBoolean maps 0 to false and any nonzero value to true, for both
                // limit-signal logic fields.
                ArrnHighLimittsignallogic[i] = Convert.ToBoolean(ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].nAxisLimitsignallogic);//正限位信号逻辑
                ArrnLowLimittsignallogic[i] = Convert.ToBoolean(ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[i].nNegLimitsignallogic);//负限位信号逻辑
            }

            //读取硬件文件
            GetHDinfo();

            // GetHDinfo has already run at this point, so AxisOpenArr holds the current hardware
            // flags by the time it is written below.
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(Axishomesignal, "g_nAxisHomeSignalArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AxisHomeArr, "g_dAxisHomePositionArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(Axishomemodel, "g_nAxisHomingModeArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(HomeOffsetArr, "g_dAxisHomeOffsetArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AxisJogVelArr, "g_dAxisJogControlVelArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AxisJogQuickVelArr, "g_dAxisJogControlQuickVelArr");
            // Max torque is the only array sent with WritePlcPinVariable; the others go through
            // WritePlcResource0Variable.
            ComTaskManager.PLC62541ConnectionClient.WritePlcPinVariable(sMaxCurrentsArr, "g_foMaxTorqueArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(VelArr, "g_dVelocityArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AccArr, "g_dAccelerationArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(DeceArr, "g_dDecelerationArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(JerkArr, "g_dJerkArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(sHomeSearchVelocityArr, "g_dAxisHomingVelArr");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(ArrnHighLimittsignallogic, "g_nAxisPosLogic");
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(ArrnLowLimittsignallogic, "g_bAxisNegLogic");
            // Sends the open-axis flags that GetHDinfo just refreshed.
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(AxisOpenArr, "g_bOpenAxisControlArr");
            // Machine parameters are written after all per-axis arrays.
            dTMachinePara.WriteValueToPLC();
            EMLogger.LogInfoSystemOperation("FormAxisControl==>DownloadParameterToPLC()" + LM.Inst.GTT("Log.下发文件中参数给PLC"));
        }

        /// <summary>
        /// Runs on the UI thread at the default WinForms interval of 100 ms, since no interval is
        /// set. Each tick replaces the shared position array with a fresh 11-element read. The inch
        /// moves add to or subtract from that array.
        /// </summary>
        private void timerUpdateStatus_Tick(object sender, EventArgs e)
        {
            double[] ArrCurrentValue = ComTaskManager.PLC62541ConnectionClient.ReadDoubleArray("X_PLC_X2DVersion2_0_RESOURCE0__G_GENERALAXISACTPOS", 11);
            DataSourceHelper.DataSource.dNCAxisGeneralPos = ArrCurrentValue;
        }
        /// <summary>
        /// For each open axis, sets its label to the 1-based axis number, a colon and the
        /// configured name. For example, slot 2 named Z gives "3:Z". Labels of closed axes keep
        /// whatever text they had before.
        /// </summary>
        public static void UpdateAxisLabel()
        {
            if (AxisOpenArr[0])
            {
                DataSourceHelper.DataSource.LableDescText0 = "1:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[0].strAxisLabel;
            }
            if (AxisOpenArr[1])
            {
                DataSourceHelper.DataSource.LableDescText1 = "2:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[1].strAxisLabel;
            }
            if (AxisOpenArr[2])
            {
                DataSourceHelper.DataSource.LableDescText2 = "3:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[2].strAxisLabel;
            }
            if (AxisOpenArr[3])
            {
                DataSourceHelper.DataSource.LableDescText3 = "4:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[3].strAxisLabel;
            }
            if (AxisOpenArr[4])
            {
                DataSourceHelper.DataSource.LableDescText4 = "5:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[4].strAxisLabel;
            }
            if (AxisOpenArr[5])
            {
                DataSourceHelper.DataSource.LableDescText5 = "6:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[5].strAxisLabel;
            }
            if (AxisOpenArr[6])
            {
                DataSourceHelper.DataSource.LableDescText6 = "7:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[6].strAxisLabel;
            }
            if (AxisOpenArr[7])
            {
                DataSourceHelper.DataSource.LableDescText7 = "8:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[7].strAxisLabel;
            }
            if (AxisOpenArr[8])
            {
                DataSourceHelper.DataSource.LableDescText8 = "9:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[8].strAxisLabel;
            }
            if (AxisOpenArr[9])
            {
                DataSourceHelper.DataSource.LableDescText9 = "10:" + ManagerNcAxisConfig.NcAxisConfigPara.standardNCAxisCtrlParasArr2[9].strAxisLabel;
            }
        }
    }
}
