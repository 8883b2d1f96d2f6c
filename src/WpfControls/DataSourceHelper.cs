namespace WpfControls
{
    /// <summary>
    /// Holds the one data source that the axis page binds to and AxisControl fills.
    /// </summary>
    public static class DataSourceHelper
    {
        public static NCAxisGeneralDataSource DataSource = new NCAxisGeneralDataSource();
    }
}
