namespace NorbeMex._2008.core.form
{
    public partial class frmAlramPropertyWithSG
    {
        static frmAlramPropertyWithSG()
        {
            // empty limit columns must bind as empty boxes on Mono too (see BankRowBinding)
            BankRowBinding.Register();
        }
    }
}
