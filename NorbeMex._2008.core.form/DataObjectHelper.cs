/*
 * Packs a tree node's drag or clipboard payload into a WinForms DataObject and reads it back on
 * the drop side. ToDataObject writes five things: a marker string, the source database path, the
 * copy command, the node type and category, and the DataInfo list as a binary-serialized memory
 * stream. A receiver first calls parseHeader, which rejects data without the marker and fills the
 * same properties. checkAvailable judges the drop against those properties, so it must come after
 * parseHeader. parseData rebuilds the list through a binder that admits only a fixed set of types.
 */
using NorbeMex._2008.core.constants;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    public class DataObjectHelper
    {
        private static TraceHelper trace = new TraceHelper("DataObjectHelper");

        /// <summary>
        /// Marker text stored alone in the data object; checkHeader compares dropped data against
        /// it to recognise payloads made by ToDataObject.
        /// </summary>
        public static readonly string HEADER = "PelvaFen";
        public static readonly string GRAPHTYPE = "graphType";
        public static readonly string GRAPHCATEGORY = "graphCategory";
        public static readonly string MDBPATH = "mdbPath";
		public static readonly string COMMAND = "command";
		public static readonly string GRAPHDATA = "graphDatas";

		private string _mdbPath;
        public DataType DataType { get; set; }
        public DataCategory DataCategory { get; set; }
        public string MdbPath { get { return _mdbPath; } set { _mdbPath = value; } }
		public CopyState Command { get; set; }
        public List<DataInfo> DataInfos { get; set; }

		public DataObject ToDataObject()
		{
			BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            formatter.Serialize(ms, this.DataInfos);
            // Rewinds the stream so deserialization in parseData starts at the first byte rather
            // than at the end where Serialize left it.
            ms.Position = 0;

			DataObject dataObject = new DataObject();
            // The one-argument SetData stores the string under its own type as format, which is
            // the first format checkHeader's loop looks for.
            dataObject.SetData(HEADER);
            dataObject.SetData(MDBPATH, MdbPath);
            dataObject.SetData(COMMAND, Command);
			dataObject.SetData(GRAPHTYPE, DataType);
			dataObject.SetData(GRAPHCATEGORY, DataCategory);
			dataObject.SetData(GRAPHDATA, ms);
			
            return dataObject;
		}

        /// <summary>
        /// 检测拖拽数据头
        /// </summary>
        private void checkHeader(DataObject obj)
        {
            string[] formats = obj.GetFormats();//返回一个包含已存储的所有数据格式的数组
            string graphFlagHead = null;
            // Text formats are tried first; the loop below only runs when no text is offered, and
            // it stops at the first of the three string formats it finds.
            if (obj.ContainsText())//如果IDataObject包含文本格式类型
            {
                graphFlagHead = obj.GetText();//基于TextDataFormat值   返回文本
            }
            else
            {
                foreach (var format in formats)//枚举
                {
                    if (format.Equals(typeof(string).ToString()))
                    {
                        graphFlagHead = (string)obj.GetData(typeof(string));//检索与指定类型或与给定格式关联的数据。
                        break;
                    }
                    else if (format.Equals("UnicodeText"))//格式为unicode类型
                    {
                        graphFlagHead = (string)obj.GetData("UnicodeText");
                        break;
                    }
                    else if (format.Equals("Text"))//格式为文本类型
                    {
                        graphFlagHead = (string)obj.GetData("Text");
                        break;
                    }
                }
            }
            if (graphFlagHead == null)//如果是空的
            {
                throw new InvalidDataObjectException(Properties.Resources.exceptionInvaildData);//拖拽时引发的异常
            }
            // A missing marker and a wrong marker raise the same exception, so callers treat any
            // foreign drag or paste alike.
            if (!HEADER.Equals((string)graphFlagHead))//如果当前的图表标识不是数据头
            {
                throw new InvalidDataObjectException(Properties.Resources.exceptionInvaildData);//拖拽时引发的异常
            }
        }

        /// <summary>
        /// 数据头解析
        /// </summary>
        public void parseHeader(DataObject obj)
        {
            checkHeader(obj);//检测拖拽数据头
            DataType = (DataType)obj.GetData(GRAPHTYPE);
            DataCategory = (DataCategory)obj.GetData(GRAPHCATEGORY);
            MdbPath = (string)obj.GetData(MDBPATH);
            Command = (CopyState)obj.GetData(COMMAND);
        }

		public void parseData(DataObject obj)
		{
			MemoryStream ms = (MemoryStream)obj.GetData(GRAPHDATA);
            BinaryFormatter formater = new BinaryFormatter();
            // The binder must be set before Deserialize, since it is consulted for each type name
            // as the stream is read.
            formater.Binder = new DataInfoBinder();
            DataInfos = (List<DataInfo>)formater.Deserialize(ms);
		}

        /// <summary>
        /// Lets the formatter build only the types that ToDataObject writes: the list of infos and
        /// the enums they hold. Any other type in dragged or pasted data is refused.
        /// </summary>
        private class DataInfoBinder : System.Runtime.Serialization.SerializationBinder
        {
            private static readonly Type[] allowed = { typeof(List<DataInfo>), typeof(DataInfo), typeof(DataInfo[]), typeof(DataCategory), typeof(DataType), typeof(NodeState) };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in allowed)
                {
                    // Matches on full type name alone; the assemblyName passed in is not used.
                    if (type.FullName == typeName) return type;
                }
                throw new InvalidDataObjectException(Properties.Resources.exceptionInvaildData);
            }
        }

		/// <summary>
		/// 检查是否可以粘贴到节点上
		/// </summary>
		public bool checkAvailable(DataCategory selfCategory, DataType parentDataType, string selfMdbPath)
        {
            if (selfCategory != DataCategory)
            {
				//粘贴文件失败,原因:节点类型与原图表类型不一致
                return false;
            }
            // Requires the dragged node to sit exactly one level below the target parent: if
            // parentDataType's value is 2, DataType must be 3. The only other case let through is
            // a PROJECT dropped onto a PROJECT.
            if ((int)parentDataType + 1 != (int)DataType)
            {
                if (DataType != DataType.PROJECT || parentDataType != DataType)
                {
					//(原节点)的父节点类型与(当前拖拽节点)的类型不一致    
					return false;
                }
            }
            // A move within the same database file is refused, while a copy to the same file still
            // passes.
            if (CopyState.MOVE == Command && selfMdbPath == MdbPath)
            {
				//粘贴失败,原因:不允许粘贴到自己身上
				return false;
            }
            return true;
        }
    }
}
