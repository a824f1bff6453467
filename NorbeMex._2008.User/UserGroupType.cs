namespace NorbeMex._2008.User
{
    /// <summary>
    /// The three default user groups. The values equal the IDs the groups get when LoadDatabase
    /// seeds a new User.mdb (tblUserGroup is filled in this order).
    /// </summary>
    public enum UserGroupType
    {
        Admin = 1,
        Operator = 2,
        General = 3,
    }
}
