using System;
using System.Collections.Generic;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// map IDataBaseSection by key.
    /// 请使用者自行限制resist的数量
    /// kind of like a service locater but at here has no service locater. 
    /// </summary>
    class DataBaseTeam {
        /// <summary>
        /// One section per DataType; registering a second one for the same type throws.
        /// </summary>
        private Dictionary<DataType, IDataBaseSection> _iDataBaseSections;

        /// <summary>
        /// An unregistered type throws rather than returning null.
        /// </summary>
        public IDataBaseSection requestSection(DataType sectionType) {
            if(!DataBaseSections.ContainsKey(sectionType)) {
                throw new NotImplementedException("cannot find IDataBaseSection");
            }
            return DataBaseSections[sectionType];
        }

        public void resist(DataType sectionType, IDataBaseSection dataBaseSection) {
            if(DataBaseSections.ContainsKey(sectionType)) {
                throw new AlreadyResistedException("aleady resisted key of IDataBaseSection");
            }
            DataBaseSections.Add(sectionType, dataBaseSection);
        }

        /// <summary>
        /// make sure _iDataBaseSections is not null
        /// </summary>
        protected Dictionary<DataType, IDataBaseSection> DataBaseSections {
            // Created lazily, so the map is never null whatever constructor path is used.
            get {
                if(_iDataBaseSections == null) {
                    _iDataBaseSections = new Dictionary<DataType, IDataBaseSection>();
                }
                return _iDataBaseSections;
            }
        }
    }
}
