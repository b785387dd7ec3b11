/*
 * Maps a Sys_Config row onto an object whose fifteen properties each wrap a private field and
 * carry a Column attribute describing the database column. Here the identity column ID is also the
 * primary key, and Key is a non-Unicode string, not an int as in the other entities. Each setter
 * reports the property name and new value to the EntityObject base, writes the field, and then
 * reports the change. As a result, the getter still returns the old value while the first report
 * runs.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    [Table(TableName = "Sys_Config")]
    public class SysConfig : EntityObject<SysConfig>
    {
        /// <summary>
        /// Leaves every field at its default: null for the strings, 0 for the ints and bytes, and
        /// DateTime.MinValue for the dates.
        /// </summary>
        public SysConfig(){}

        /// <summary>
        /// ID is both IsIdentity and IsPrimaryKey, so the row is identified by this
        /// database-generated number and not by Key or Code.
        /// </summary>
        private int _ID; [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)] public int ID { get { return _ID; } set { ReportPropertyChanging("ID", value); _ID = value; ReportPropertyChanged("ID"); } }
        /// <summary>
        /// Code and the following Key are required AnsiString columns, so they are stored as
        /// non-Unicode text. Key here is an ordinary column and plays no part in the primary key.
        /// </summary>
        private string _Code; [Column(SortID = 2, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)] public string Code { get { return _Code; } set { ReportPropertyChanging("Code", value); _Code = value; ReportPropertyChanged("Code"); } }
        private string _Key; [Column(SortID = 3, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)] public string Key { get { return _Key; } set { ReportPropertyChanging("Key", value); _Key = value; ReportPropertyChanged("Key"); } }
        /// <summary>
        /// Value is nullable Unicode text. A row can therefore carry a Code, Key and Name with no
        /// value, and the property then reads null.
        /// </summary>
        private string _Value; [Column(SortID = 4, ColumnName = "Value", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Value { get { return _Value; } set { ReportPropertyChanging("Value", value); _Value = value; ReportPropertyChanged("Value"); } }
        /// <summary>
        /// Name is required, while Description and Summary below are optional Unicode text.
        /// </summary>
        private string _Name; [Column(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)] public string Name { get { return _Name; } set { ReportPropertyChanging("Name", value); _Name = value; ReportPropertyChanged("Name"); } }
        private string _Description; [Column(SortID = 6, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Description { get { return _Description; } set { ReportPropertyChanging("Description", value); _Description = value; ReportPropertyChanged("Description"); } }
        private string _Summary; [Column(SortID = 7, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Summary { get { return _Summary; } set { ReportPropertyChanging("Summary", value); _Summary = value; ReportPropertyChanged("Summary"); } }
        /// <summary>
        /// Type, Flag and Status are non-nullable single bytes, each limited to 0 to 255.
        /// </summary>
        private byte _Type; [Column(SortID = 8, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Type { get { return _Type; } set { ReportPropertyChanging("Type", value); _Type = value; ReportPropertyChanged("Type"); } }
        private byte _Flag; [Column(SortID = 9, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Flag { get { return _Flag; } set { ReportPropertyChanging("Flag", value); _Flag = value; ReportPropertyChanged("Flag"); } }
        private byte _Status; [Column(SortID = 10, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Status { get { return _Status; } set { ReportPropertyChanging("Status", value); _Status = value; ReportPropertyChanged("Status"); } }
        /// <summary>
        /// The audit dates and user ints are all non-nullable. An instance whose audit fields were
        /// never assigned carries DateTime.MinValue in the dates and 0 in the user ints.
        /// </summary>
        private DateTime _CreateDate; [Column(SortID = 11, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)] public DateTime CreateDate { get { return _CreateDate; } set { ReportPropertyChanging("CreateDate", value); _CreateDate = value; ReportPropertyChanged("CreateDate"); } }
        private int _CreateUser; [Column(SortID = 12, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int CreateUser { get { return _CreateUser; } set { ReportPropertyChanging("CreateUser", value); _CreateUser = value; ReportPropertyChanged("CreateUser"); } }
        private DateTime _ModifyDate; [Column(SortID = 13, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)] public DateTime ModifyDate { get { return _ModifyDate; } set { ReportPropertyChanging("ModifyDate", value); _ModifyDate = value; ReportPropertyChanged("ModifyDate"); } }
        private int _ModifyUser; [Column(SortID = 14, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int ModifyUser { get { return _ModifyUser; } set { ReportPropertyChanging("ModifyUser", value); _ModifyUser = value; ReportPropertyChanged("ModifyUser"); } }
        /// <summary>
        /// Remark is the last mapping at SortID 15. The SortID values follow declaration order from
        /// 1 without gaps.
        /// </summary>
        private string _Remark; [Column(SortID = 15, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Remark { get { return _Remark; } set { ReportPropertyChanging("Remark", value); _Remark = value; ReportPropertyChanged("Remark"); } }

    };
}
