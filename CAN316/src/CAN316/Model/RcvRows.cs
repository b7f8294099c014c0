namespace CAN316.Model
{
    /// <summary>A receive report: the column names of RcvmasterTable.</summary>
    public class RcvMasterRow
    {
        public int ReportId { get; set; }
        public string ReportName { get; set; }
        public string FrameId { get; set; }
        public string FrameType { get; set; }
        public string SlaveAddr { get; set; }
    }

    /// <summary>A receive variable: the column names of RcvdetailTable that its grid shows.</summary>
    public class RcvDetailRow
    {
        public int ReportId { get; set; }
        public string VarName { get; set; }
        public string DataSize { get; set; }
        public string Offset { get; set; }
        public string RegisterType { get; set; }
        public string RegisterAddr { get; set; }
    }
}
