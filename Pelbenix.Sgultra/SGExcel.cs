/*
 * Reads an Excel workbook through the ACE OLE DB provider into a DataSet with one
 * invariant-culture DataTable per schema table, then finds the sg-ultra sheet. GetConnectString
 * builds the connection, GetDataSetFromXls fills the tables, and GetDensitoTableFromXls searches
 * them.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Globalization;

namespace Pelbenix.Sgultra {
	internal static class SGExcel {

		public static DataSet GetDataSetFromXls(String fileName) {
			string connectString = SGExcel.GetConnectString(fileName);

			OleDbConnection conn = null;
			DataSet dts = new DataSet();
			dts.Locale = SGExcel._ci;

			try {
				conn = new OleDbConnection(connectString);
				conn.Open();
				DataTable tables = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
				foreach (DataRow row in tables.Rows) {
					string tn = row["TABLE_NAME"] as string;
					// Names containing Print_Titles are skipped, as are empty names.
					if (!String.IsNullOrEmpty(tn) && !tn.Contains("Print_Titles")) {
						// Doubling closing brackets keeps a name containing one inside the
						// bracketed identifier.
						using (OleDbCommand cmd = new OleDbCommand("SELECT * FROM [" + tn.Replace("]", "]]") + "]", conn))
						using (OleDbDataAdapter da = new OleDbDataAdapter(cmd)) {
							DataTable dt = new DataTable(tn);
							dt.Locale = SGExcel._ci;
							da.Fill(dt);
							dts.Tables.Add(dt);
						}
					}
				}
				return dts;
			}
			finally { if (conn != null) conn.Dispose(); }
		}

		public static DataTable GetDensitoTableFromXls(string fileName) {
			using (DataSet dts = SGExcel.GetDataSetFromXls(fileName)) {
				foreach (DataTable dt in dts.Tables) {
					// Matches the quoted, dollar-suffixed name lowercased, so SG-Ultra also
					// matches; null means no match.
					if (dt.TableName.ToLower(SGExcel._ci).Equals("'sg-ultra$'")) return dt;
				}
				return null;
			}
		}

		#region private

		private static string GetConnectString(string fileName) {
			StringBuilder sb = new StringBuilder();
			sb.Append("Provider=Microsoft.ACE.OLEDB.12.0;");
			sb.Append("Data Source=").Append(fileName).Append("; ");
			// HDR=NO reads the first row as data, not as column headers.
			sb.Append("Extended Properties=\"Excel 8.0;HDR=NO\"");
			return sb.ToString();
		}

		private static CultureInfo _ci = CultureInfo.InvariantCulture;
		#endregion
	}
}
