/*
 * Categories for project, site, bank and date, then warning and bad variants of the first three.
 */
namespace NorbeMex._2008.core.constants
{
    public enum DataStateType
    {
        PROJECT = 0,
        SITE = 1,
        BANK = 2,
        DATE = 3,

        PROJECT_WARN = 4,
        PROJECT_BAD = 5,

        SITE_WARN = 6,
        SITE_BAD = 7,

        BANK_WARN = 8,
        BANK_BAD = 9,
    }
}
