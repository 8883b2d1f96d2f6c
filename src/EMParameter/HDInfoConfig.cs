/*
 * Loads the hardware file once into a shared instance of ten flags that tell which general NC axes
 * exist.
 */
namespace EMParameter
{
    /// <summary>
    /// The hardware file, Config/HDInfoConfig.xml: which general NC axes the machine has.
    /// </summary>
    public class HDInfoConfig
    {
        public static HDInfoConfig ParaDatas = ConfigFile.Load<HDInfoConfig>("HDInfoConfig.xml");

        /// <summary>
        /// Each flag is filled from the XML element with its own name, and a flag whose element is
        /// absent stays false.
        /// </summary>
        public bool bIsConfigGeneralNCaxis1;
        public bool bIsConfigGeneralNCaxis2;
        public bool bIsConfigGeneralNCaxis3;
        public bool bIsConfigGeneralNCaxis4;
        public bool bIsConfigGeneralNCaxis5;
        public bool bIsConfigGeneralNCaxis6;
        public bool bIsConfigGeneralNCaxis7;
        public bool bIsConfigGeneralNCaxis8;
        public bool bIsConfigGeneralNCaxis9;
        public bool bIsConfigGeneralNCaxis10;
    }
}
