/*
 * Declares a change callback with its two change kinds, and a callback that yields a database
 * manager for a file path.
 */
using System;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.form
{
    public delegate void ChangeDataEventHandler(Object obj, CHANGE_TYPE type);
    public enum CHANGE_TYPE { CHANGE, DELETE };
    public delegate void FindMdbEventHandler(string filePath, out IMDBManager iMdbmanager);

   
}
