/*
 * Base class for database sections whose data lives in one DataTable. Every overload that takes a
 * tableIndex is sealed and forwards to its index-free abstract counterpart, so subclasses
 * implement only the one-table versions. It also supplies a default cascading delete that goes
 * through the shared IMDBManager. Its helpers derive a bank, site or project state type by walking
 * the typed RepositoryDataSet rows down from project to site to bank.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// define some methods of IDataBaseSection according to the characters that: only have one DataTable in DataSet
    /// </summary>
    abstract class AbsDataBaseSectionOfUniqTable : AbsDataBaseSection {

        #region constructor
        public AbsDataBaseSectionOfUniqTable() {
        }

        public AbsDataBaseSectionOfUniqTable(IMDBManager imdbManager)
            : base(imdbManager) {
        }
        #endregion

        #region  IDataBaseSection implementation
        //7
        public sealed override DataRow newDataRow(int tableIndex) {
            //UniqDataset only have one DateTable ,so tableIndex is useless anytime
            return newDataRow();
        }

        //9
        public sealed override DataRow copyDataRow(DataRow dataRow, int tableIndex) {
            //UniqDataset only have one DateTable ,so tableIndex is useless anytime
            return copyDataRow(dataRow);
        }

        //12
        public sealed override DataInfo AddDataRow(DataRow dataRow, int tableIndex) {
            // Any tableIndex, including an out-of-range one, ends up in AddDataRow(dataRow); the
            // index is never checked.
            return AddDataRow(dataRow);
        }

        //5
        public sealed override DataRow getDataRow(int keyID, int tableIndex) {
            return getDataRow(keyID);
        }

        //13
        public override void delete(DataInfo info) {
            // Children are collected before this row is touched, and each one is passed to
            // IMDBManager.delete, so descendants are removed before the parent is marked.
            List<DataInfo> childInfos = getChildDataInfos(info.KeyID);

            foreach(DataInfo dataInfo in childInfos) {
                IMDBManager.delete(dataInfo);
            }
            DataRow delRow = getDataRow(info.KeyID);
            // DataRow.Delete only marks the row in the DataSet, or drops it if it was never saved;
            // the database changes only when the table is later written back.
            delRow.Delete();
        }
        #endregion

        #region IDataBaseSection Can't implementation
        //14
        public sealed override void deleteByParent(DataInfo parentInfo) {
            throw new NotImplementedException();
        }

        //17
        public sealed override void refreshTable(int tableIndex) {
            // The index is ignored and the single table is refilled.
            refreshTable();
        }
        #endregion

        #region protected method
        /// <summary>
        /// The state comes from the manager for the bank's SiteID and BankID pair: FAIL maps to
        /// BANK_BAD, and NOMARL or any other state maps to BANK.
        /// </summary>
        protected constants.DataStateType getDataStateTypeOfBank(
            RepositoryDataSet.BanksRow bank) {
            constants.NodeState bankState = IMDBManager.getBankState(bank.SiteID, bank.BankID);

            if(bankState == constants.NodeState.FAIL) {
                return constants.DataStateType.BANK_BAD;
            }

            if(bankState == constants.NodeState.NOMARL) {
                return constants.DataStateType.BANK;
            }

            return constants.DataStateType.BANK;
        }

        /// <summary>
        /// Any bank that evaluates to BANK returns SITE at once, whatever came before. A BANK_BAD
        /// can only raise the result to SITE_BAD, and a site with no banks stays SITE. Example:
        /// banks [BANK_BAD, BANK] return SITE at the second bank.
        /// </summary>
        protected constants.DataStateType getDataStateTypeOfSite(RepositoryDataSet.SitesRow site) {
            constants.DataStateType stateType = constants.DataStateType.SITE;
            constants.DataStateType curBankStateType;
            foreach(RepositoryDataSet.BanksRow banksRow in site.GetBanksRows()) {
                curBankStateType = getDataStateTypeOfBank(banksRow);
                switch(curBankStateType) {
                    case constants.DataStateType.BANK_BAD:
                        // The numeric compare keeps a result already at or above SITE_BAD from
                        // being lowered.
                        if(( int ) stateType < ( int ) constants.DataStateType.SITE_BAD) {
                            stateType = constants.DataStateType.SITE_BAD;
                        }
                        break;
                    case constants.DataStateType.BANK:
                        return constants.DataStateType.SITE;
                }
            }
            return stateType;
        }

        /// <summary>
        /// The same rule is applied one level up, first to the project's sites and then recursively
        /// to its sub-projects. A healthy site or sub-project returns PROJECT immediately, and bad
        /// ones can raise the result to PROJECT_BAD. A project with neither sites nor sub-projects
        /// stays PROJECT.
        /// </summary>
        protected constants.DataStateType getDataStateTypeOfProject(RepositoryDataSet.ProjectsRow project) {
            constants.DataStateType stateType = constants.DataStateType.PROJECT;
            constants.DataStateType curStateType;
            foreach(RepositoryDataSet.SitesRow siteRow in project.GetSitesRows()) {
                curStateType = getDataStateTypeOfSite(siteRow);
                switch(curStateType) {
                    case constants.DataStateType.SITE_BAD:
                        if(( int ) stateType < ( int ) constants.DataStateType.PROJECT_BAD) {
                            stateType = constants.DataStateType.PROJECT_BAD;
                        }
                        break;
                    case constants.DataStateType.SITE:
                        return constants.DataStateType.PROJECT;
                }
            }

            // Sub-projects are visited only when no site returned early, and the recursion depth
            // follows how deeply projects are nested.
            foreach(RepositoryDataSet.ProjectsRow projectsRow in project.GetProjectsRows()) {
                curStateType = getDataStateTypeOfProject(projectsRow);
                switch(curStateType) {
                    case constants.DataStateType.PROJECT_BAD:
                        if(( int ) stateType < ( int ) constants.DataStateType.PROJECT_BAD) {
                            stateType = constants.DataStateType.PROJECT_BAD;
                        }
                        break;
                    case constants.DataStateType.PROJECT:
                        return constants.DataStateType.PROJECT;
                }
            }
            return stateType;
        }
        #endregion
    }
}
