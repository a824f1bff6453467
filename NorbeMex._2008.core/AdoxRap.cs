using System;
using System.Globalization; //카르츄어 설정
using System.Reflection;

namespace NorbeMex._2008.core
{
    public static class AdoxRap
    {
        /// <summary> MDB파일 생성 : 같은 이름 있으면 덮어씀. 하위폴더 경우 폴더 없으면  예외 </summary>
        public static bool Create(string dbName)
        {
            //================================================================================
            // MSAccess (MDB) 파일 로컬에 생성하기 ADOX
            //--------------------------------------------------------------------------------
            // Microsoft ADOX 2.7 and later DLL/TLB 
            //    (MSADOX27.DLL, JET OLEDB 4.0의 퀵리 처리기)
            //================================================================================
            Type type;
            try { type = Type.GetTypeFromProgID("ADOX.Catalog"); }
            // Mono has no COM registry: the catalog class compiled into the program stands in.
            catch (NotImplementedException) { type = Type.GetType("ADOX.Catalog"); }
            // A null type means the ADOX.Catalog COM class is not registered on this machine. That
            // is reported as false rather than thrown.
            if (type == null)
                return false;

            // The object is created through late binding, so no interop assembly is referenced.
            // Errors raised by Create surface as TargetInvocationException.
            Object adoCatalog = Activator.CreateInstance(type);
            // dbName is passed as the Create argument unchanged, so it must already be in the form
            // the provider expects.
            type.InvokeMember("Create", BindingFlags.InvokeMethod,
            null, adoCatalog, new object[] { dbName }, CultureInfo.InvariantCulture);
            // This drops the managed reference only. The COM object is released when garbage
            // collection runs.
            adoCatalog = null;
            return true;
        }
    }
}
