/*
 * Maps a Proj_STEvidenceDocumentSituation row onto an object with seven column properties. Each
 * setter reports the change to the EntityObject base before and after writing its field.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    [Table(TableName = "Proj_STEvidenceDocumentSituation")]
    public class ProjSTEvidenceDocumentSituation : EntityObject<ProjSTEvidenceDocumentSituation>
    {
        public ProjSTEvidenceDocumentSituation(){}

        /// <summary>
        /// ID is an identity column but not the primary key. Key, the next property, is the primary
        /// key; no code here fills it, so it holds 0 until assigned.
        /// </summary>
        private int _ID; [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int ID { get { return _ID; } set { ReportPropertyChanging("ID", value); _ID = value; ReportPropertyChanged("ID"); } }
        private int _Key; [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)] public int Key { get { return _Key; } set { ReportPropertyChanging("Key", value); _Key = value; ReportPropertyChanged("Key"); } }
        /// <summary>
        /// SubProjectKey is a required int, and an unset instance holds 0 in it.
        /// </summary>
        private int _SubProjectKey; [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int SubProjectKey { get { return _SubProjectKey; } set { ReportPropertyChanging("SubProjectKey", value); _SubProjectKey = value; ReportPropertyChanged("SubProjectKey"); } }
        /// <summary>
        /// DocumentRequire and DocumentName are Unicode strings (DbType.String) that the attribute
        /// marks non-nullable. A new instance still starts with both set to null until they are
        /// assigned.
        /// </summary>
        private string _DocumentRequire; [Column(SortID = 4, ColumnName = "DocumentRequire", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)] public string DocumentRequire { get { return _DocumentRequire; } set { ReportPropertyChanging("DocumentRequire", value); _DocumentRequire = value; ReportPropertyChanged("DocumentRequire"); } }
        private string _DocumentName; [Column(SortID = 5, ColumnName = "DocumentName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)] public string DocumentName { get { return _DocumentName; } set { ReportPropertyChanging("DocumentName", value); _DocumentName = value; ReportPropertyChanged("DocumentName"); } }
        private byte _Flag; [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Flag { get { return _Flag; } set { ReportPropertyChanging("Flag", value); _Flag = value; ReportPropertyChanged("Flag"); } }
        /// <summary>
        /// Flag and Status are required single bytes, each ranging from 0 to 255 and defaulting to
        /// 0.
        /// </summary>
        private byte _Status; [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Status { get { return _Status; } set { ReportPropertyChanging("Status", value); _Status = value; ReportPropertyChanged("Status"); } }
    };
}
