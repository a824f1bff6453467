namespace NorbeMex._2008.core.dataBase {
    

    public partial class RepositoryDataSet : global::System.Data.DataSet {
        #region RowChangeEventHandler

        /// <summary>
        ///Represents the ConSites rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ConSitesRowChangeEventHandler(object sender, ConSitesRowChangeEvent e);


        /// <summary>
        ///Represents the Dates rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void DatesRowChangeEventHandler(object sender, DatesRowChangeEvent e);


        /// <summary>
        ///Represents the ExmonsInfomation rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ExmonsInfomationRowChangeEventHandler(object sender, ExmonsInfomationRowChangeEvent e);


        /// <summary>
        ///Represents the Projects rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ProjectsRowChangeEventHandler(object sender, ProjectsRowChangeEvent e);


        /// <summary>
        ///Represents the Sites rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void SitesRowChangeEventHandler(object sender, SitesRowChangeEvent e);
        #endregion
    }
}
