/*
 * Keeps one DataBaseTeam per DataCategory. resist registers a team once and requestTeam returns
 * it; resist throws when the key is already taken and requestTeam throws when it is missing.
 */
using System;
using System.Collections.Generic;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    class DataBaseClinic
    {
        private Dictionary<DataCategory, DataBaseTeam> _iDataBaseTeams;

        public DataBaseTeam requestTeam(DataCategory dataCategory)
        {
            if (DataBaseTeams.ContainsKey(dataCategory) == false)
                throw new NotImplementedException("cannot find DataBaseTeam");

            return DataBaseTeams[dataCategory];
        }

        public void resist(DataCategory dataCategory, DataBaseTeam team)
        {
            if (DataBaseTeams.ContainsKey(dataCategory) == true)
                throw new AlreadyResistedException("aleady resisted key of DataBaseTeam");

            DataBaseTeams.Add(dataCategory, team);
        }

        /// <summary>
        /// The dictionary is created on first access, so the class needs no constructor to set it
        /// up.
        /// </summary>
        protected Dictionary<DataCategory, DataBaseTeam> DataBaseTeams
        {
            get
            {
                if (_iDataBaseTeams == null)
                {
                    _iDataBaseTeams = new Dictionary<DataCategory, DataBaseTeam>();
                }

                return _iDataBaseTeams;
            }
        }
    }
}
