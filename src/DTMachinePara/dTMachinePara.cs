using EMCommunication;
using System;
using System.IO;
using System.Xml.Linq;

namespace DTMachinePara
{
    /// <summary>
    /// The machine parameters, Config/DTMachinePara.xml.
    /// </summary>
    public static class dTMachinePara
    {
        /// <summary>
        /// The velocity of every inch and locate move.
        /// </summary>
        public static double dFeedVel = (double)XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "DTMachinePara.xml")).Element("dFeedVel");

        public static void WriteValueToPLC()
        {
            ComTaskManager.PLC62541ConnectionClient.WritePlcResource0Variable(dFeedVel, "g_dFeedVel");
        }
    }
}
