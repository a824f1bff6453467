/*
 * Static helpers that create, delete and name folders and files relative to the process's current
 * working directory, plus one that works under the user's personal documents folder. Creating
 * checks for an existing child folder by exact name before creating it. createUniqFileName calls
 * createSubDirectory first, so the folder exists before file names are probed in it.
 */
using System;
using System.IO;
using System.Globalization; //카르츄어 설정


namespace NorbeMex._2008.core
{
    public class DirectoryManager
    {

        /// <summary> 서브 폴더 생성 </summary>
        public static void createSubDirectory(string subDirectoryName)
        {
            // 먼저 기존에 있는지 체크
            DirectoryInfo _dirInfo = new DirectoryInfo(".");
            bool _isDirectoryExist = false;
            foreach (DirectoryInfo _dirChild in _dirInfo.GetDirectories())
            {
                // The match uses string equality, so it is exact and case-sensitive.
                if (subDirectoryName == _dirChild.Name)
                {
                    _isDirectoryExist = true;
                    break;
                }
            }
            if (_isDirectoryExist == false)
            {
                _dirInfo.CreateSubdirectory(subDirectoryName);
            }
        }

        /// <summary> 서브 폴더 강제 삭제 </summary>
        public static void deleteSubDirectory(string subDirectoryName)
        {
            string _currentDirectoryPath = ".";
            DirectoryInfo _subDirectory = new DirectoryInfo(Path.Combine(_currentDirectoryPath, subDirectoryName));
            if (_subDirectory.Exists == false)
            {
                // 이미 삭제된 상태
                return;
            }
            try
            {
                // Passing true removes the folder with all of its contents; any exception is
                // swallowed, so the caller gets no signal of failure.
                _subDirectory.Delete(true);
            }
            catch
            {
                // 이미 삭제된 상태
            }
        }

        /// <summary> 폴더 서브디렉토리(하위폴더)에 존재하는 파일명을 카운트해서 리턴(생성되지 않은 새로운 파일명 리턴)</summary>
        public static void createUniqFileName(string subDirectoryName, string fileName, string ext, out string resultFullPath, out string resultFileName)
        {
            createSubDirectory(subDirectoryName);
            int count = 1;
            do
            {
                // count++ uses the value and then increments it, so names start at 1 with at least
                // three digits: fileName "log" and ext "txt" give "log001.txt", then "log002.txt",
                // until one does not exist yet; past 999 it becomes "log1000.txt".
                resultFileName = String.Format("{0}{1:D3}.{2}", fileName, count++, ext);
                resultFullPath = Path.Combine(subDirectoryName, resultFileName);
            } while (System.IO.File.Exists(resultFullPath));
        }

        /// <summary>
        /// 내문서 폴더에 서브 폴더 생성
        /// </summary>
        public static string createSubDirectoryOnMydocument(string subDirectoryName)
        {
            // 먼저 기존에 있는지 체크
            string mydocumentPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DirectoryInfo _dirInfo = new DirectoryInfo(mydocumentPath);
            bool _isDirectoryExist = false;
            foreach (DirectoryInfo _dirChild in _dirInfo.GetDirectories())
            {
                if (subDirectoryName == _dirChild.Name)
                {
                    _isDirectoryExist = true;
                    break;
                }
            }
            if (_isDirectoryExist == false)
            {
                _dirInfo.CreateSubdirectory(subDirectoryName);
            }
            // The combined path is returned whether the folder already existed or was just
            // created.
            return Path.Combine(mydocumentPath, subDirectoryName);
        }
    }
}
