/*
 * Maps one row of the Com_UserRetrieve table onto a typed object. Each of its twenty-five columns
 * is a private field behind a public property. The property's Column attribute gives the column
 * name, its position through SortID, the identity, key and nullability flags, and the ADO.NET
 * DbType. Every setter takes the same three steps: it reports the property name and new value to
 * the EntityObject base, stores the value, then reports that the property changed. The class holds
 * no other logic, so anything done with these notifications or with the attributes happens in the
 * base type.
 */
using System;

using System.Data;
using System.Data.SqlClient;

using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The Table attribute binds the class to Com_UserRetrieve, and the class names itself as the
    /// type argument of its EntityObject base.
    /// </summary>
    [Table(TableName = "Com_UserRetrieve")]
    public class ComUserRetrieve : EntityObject<ComUserRetrieve>
    {
        /// <summary>
        /// With an empty body, a new instance keeps the language defaults until the setters run.
        /// The int and byte columns hold 0, IsClosed holds false, the strings hold null and the
        /// three date columns hold DateTime.MinValue.
        /// </summary>
        public ComUserRetrieve(){}

        /// <summary>
        /// ID is flagged as the identity column but not as the primary key, so it is not the column
        /// that identifies the row. ReportPropertyChanging runs before the field is written, so
        /// during that call the getter still returns the old value while the new one arrives as the
        /// argument. ReportPropertyChanged runs only after the write.
        /// </summary>
        private int _ID; [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int ID { get { return _ID; } set { ReportPropertyChanging("ID", value); _ID = value; ReportPropertyChanged("ID"); } }
        /// <summary>
        /// Key carries IsPrimaryKey = true and is not an identity, so nothing in this class fills
        /// it and it stays 0 until assigned. The string literals passed to the two report calls
        /// repeat the property name, and the compiler does not check them. Renaming a property
        /// therefore means editing these strings and ColumnName by hand.
        /// </summary>
        private int _Key; [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)] public int Key { get { return _Key; } set { ReportPropertyChanging("Key", value); _Key = value; ReportPropertyChanged("Key"); } }
        private int _UserKey; [Column(SortID = 3, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)] public int UserKey { get { return _UserKey; } set { ReportPropertyChanging("UserKey", value); _UserKey = value; ReportPropertyChanged("UserKey"); } }
        /// <summary>
        /// RetrieveType, UserRetrieveType and PwdRetrieveType are single-byte codes mapped as
        /// DbType.Byte, so each holds 0 to 255. Of the three, only RetrieveType is marked
        /// non-nullable.
        /// </summary>
        private byte _RetrieveType; [Column(SortID = 4, ColumnName = "RetrieveType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte RetrieveType { get { return _RetrieveType; } set { ReportPropertyChanging("RetrieveType", value); _RetrieveType = value; ReportPropertyChanged("RetrieveType"); } }
        private byte _UserRetrieveType; [Column(SortID = 5, ColumnName = "UserRetrieveType", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)] public byte UserRetrieveType { get { return _UserRetrieveType; } set { ReportPropertyChanging("UserRetrieveType", value); _UserRetrieveType = value; ReportPropertyChanged("UserRetrieveType"); } }
        private byte _PwdRetrieveType; [Column(SortID = 6, ColumnName = "PwdRetrieveType", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)] public byte PwdRetrieveType { get { return _PwdRetrieveType; } set { ReportPropertyChanging("PwdRetrieveType", value); _PwdRetrieveType = value; ReportPropertyChanged("PwdRetrieveType"); } }
        /// <summary>
        /// IDcard, Email and SubmitUserCode are declared DbType.AnsiString, a non-Unicode string
        /// type. The question, answer and remark columns below use DbType.String, which is Unicode.
        /// </summary>
        private string _IDcard; [Column(SortID = 7, ColumnName = "IDcard", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)] public string IDcard { get { return _IDcard; } set { ReportPropertyChanging("IDcard", value); _IDcard = value; ReportPropertyChanged("IDcard"); } }
        private string _Email; [Column(SortID = 8, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)] public string Email { get { return _Email; } set { ReportPropertyChanging("Email", value); _Email = value; ReportPropertyChanged("Email"); } }
        private string _SubmitUserCode; [Column(SortID = 9, ColumnName = "SubmitUserCode", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)] public string SubmitUserCode { get { return _SubmitUserCode; } set { ReportPropertyChanging("SubmitUserCode", value); _SubmitUserCode = value; ReportPropertyChanged("SubmitUserCode"); } }
        /// <summary>
        /// The three question and answer pairs are separate fixed columns numbered 1 to 3, not a
        /// collection, so each pair is read and written through its own two properties.
        /// </summary>
        private string _Question1; [Column(SortID = 10, ColumnName = "Question1", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Question1 { get { return _Question1; } set { ReportPropertyChanging("Question1", value); _Question1 = value; ReportPropertyChanged("Question1"); } }
        private string _Answer1; [Column(SortID = 11, ColumnName = "Answer1", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Answer1 { get { return _Answer1; } set { ReportPropertyChanging("Answer1", value); _Answer1 = value; ReportPropertyChanged("Answer1"); } }
        private string _Question2; [Column(SortID = 12, ColumnName = "Question2", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Question2 { get { return _Question2; } set { ReportPropertyChanging("Question2", value); _Question2 = value; ReportPropertyChanged("Question2"); } }
        private string _Answer2; [Column(SortID = 13, ColumnName = "Answer2", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Answer2 { get { return _Answer2; } set { ReportPropertyChanging("Answer2", value); _Answer2 = value; ReportPropertyChanged("Answer2"); } }
        private string _Question3; [Column(SortID = 14, ColumnName = "Question3", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Question3 { get { return _Question3; } set { ReportPropertyChanging("Question3", value); _Question3 = value; ReportPropertyChanged("Question3"); } }
        private string _Answer3; [Column(SortID = 15, ColumnName = "Answer3", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Answer3 { get { return _Answer3; } set { ReportPropertyChanging("Answer3", value); _Answer3 = value; ReportPropertyChanged("Answer3"); } }
        /// <summary>
        /// SubmitDate is a non-nullable DateTime, like CreateDate and ModifyDate, so it holds
        /// DateTime.MinValue unless assigned.
        /// </summary>
        private DateTime _SubmitDate; [Column(SortID = 16, ColumnName = "SubmitDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)] public DateTime SubmitDate { get { return _SubmitDate; } set { ReportPropertyChanging("SubmitDate", value); _SubmitDate = value; ReportPropertyChanged("SubmitDate"); } }
        /// <summary>
        /// IsClosed is the only Boolean column, mapped as DbType.Boolean and non-nullable, so an
        /// unset instance reads false.
        /// </summary>
        private bool _IsClosed; [Column(SortID = 17, ColumnName = "IsClosed", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)] public bool IsClosed { get { return _IsClosed; } set { ReportPropertyChanging("IsClosed", value); _IsClosed = value; ReportPropertyChanged("IsClosed"); } }
        private byte _Type; [Column(SortID = 18, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Type { get { return _Type; } set { ReportPropertyChanging("Type", value); _Type = value; ReportPropertyChanged("Type"); } }
        private byte _Flag; [Column(SortID = 19, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Flag { get { return _Flag; } set { ReportPropertyChanging("Flag", value); _Flag = value; ReportPropertyChanged("Flag"); } }
        private byte _Status; [Column(SortID = 20, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)] public byte Status { get { return _Status; } set { ReportPropertyChanging("Status", value); _Status = value; ReportPropertyChanged("Status"); } }
        /// <summary>
        /// The audit columns CreateDate, CreateUser, ModifyDate and ModifyUser are all
        /// non-nullable. Nothing in this class sets them, so the code that builds or updates an
        /// instance has to assign them.
        /// </summary>
        private DateTime _CreateDate; [Column(SortID = 21, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)] public DateTime CreateDate { get { return _CreateDate; } set { ReportPropertyChanging("CreateDate", value); _CreateDate = value; ReportPropertyChanged("CreateDate"); } }
        private int _CreateUser; [Column(SortID = 22, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int CreateUser { get { return _CreateUser; } set { ReportPropertyChanging("CreateUser", value); _CreateUser = value; ReportPropertyChanged("CreateUser"); } }
        private DateTime _ModifyDate; [Column(SortID = 23, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)] public DateTime ModifyDate { get { return _ModifyDate; } set { ReportPropertyChanging("ModifyDate", value); _ModifyDate = value; ReportPropertyChanged("ModifyDate"); } }
        private int _ModifyUser; [Column(SortID = 24, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)] public int ModifyUser { get { return _ModifyUser; } set { ReportPropertyChanging("ModifyUser", value); _ModifyUser = value; ReportPropertyChanged("ModifyUser"); } }
        /// <summary>
        /// Remark closes the mapping at SortID 25. The SortID values run from 1 to 25 in
        /// declaration order with no gaps.
        /// </summary>
        private string _Remark; [Column(SortID = 25, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)] public string Remark { get { return _Remark; } set { ReportPropertyChanging("Remark", value); _Remark = value; ReportPropertyChanged("Remark"); } }

    };
}
