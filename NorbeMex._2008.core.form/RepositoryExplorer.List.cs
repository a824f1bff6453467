namespace NorbeMex._2008.core.form
{
    public partial class RepositoryExplorer
    {
        /// <summary>
        /// The list of the items below the selected tree node (RepositoryCommander reads the
        /// chosen items from it).
        /// </summary>
        public RepositoryListForm ListForm
        {
            get { return this.repositoryListForm; }
        }
    }
}
