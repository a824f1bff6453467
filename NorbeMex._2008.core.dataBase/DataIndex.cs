/*
 * Enums that name the levels of the data tree and number each table's fields from 0. For example,
 * (int)BankIndex.SiteID is 15.
 */
namespace NorbeMex._2008.core.dataBase
{
    /// <summary>
    /// 数据类型常亮，和Node中的node.type一一对应
    /// 一开始写这个是为了简单实现BankDataAdapter.getDataRow这个函数
    /// 但还是不够简单，后来给Node加上keyID属性之后直接用
    /// dataIndex.PROJECT虽然表面上不合并看似层次混乱，但是其
    /// 实和Node.type是一样的，所以写代码的时候可以利用Node.type
    /// 进行switch操作。涉及到tableIndex的地方也用常量代替数字。
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// The levels run from PROJECT down to CELL, each one the parent of the next.
        /// </summary>
        PROJECT,
        SITE,
        BANK,
        /// <summary>
        /// DATE rows are the parents of cell rows through DateID.
        /// </summary>
        DATE,
        CELL
    }

    public enum ProjectIndex { ProjectID, Name, ParentID, State };
    public enum SiteIndex { SiteID, Name, Person, Mobile, Telephone, Fax,
        Address, Memos, ProjectID, State};

    /// <summary>
    /// enum好处：可以按照类型代替常亮，并且可以用<值>.toString()
    /// 来查看名字，如：BankIndex.StandardImped.toString()会返回"StandardImped"
    /// </summary>
    public enum BankIndex
    {
        BankID, Name, Place, Maker, Model, Quantity, Memos,
        Cell, Imped_unit, Imped_alarm1, imped_alarm2, bottom_volt_alarm, top_volt_alarm,
        temper_alarm, Imped_Standard, SiteID, SGOverAlarm, SGUnderAlarm, State
    }
    /// <summary>
    /// BankID is the field that links a date to its bank.
    /// </summary>
    public enum DateIndex
    { DateID, MeasureDate, BankID, Tester };

}
