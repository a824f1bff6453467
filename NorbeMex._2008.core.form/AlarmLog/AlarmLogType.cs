namespace NorbeMex._2008.AlarmLog
{
    /// <summary>
    /// Which kind of bank a log entry belongs to: a resistance bank (RepositoryDataSet.BanksRow) or
    /// a connection bank (RepositoryDataSet.ConBanksRow). Stored in the log database as the number.
    /// </summary>
    public enum AlarmLogType
    {
        Bank = 0,
        ConBank = 1,
    }
}
