/*
 * Maps one row of Org_Department to an ORM entity whose sixteen properties each pair a private
 * field with a Column attribute. The attribute describes the column name, order, identity and key
 * flags, nullability and DbType. Getters return the field. Setters wrap the field write between
 * ReportPropertyChanging, which receives the new value, and ReportPropertyChanged, both inherited
 * from EntityObject<OrgDepartment>. The int properties ending in Key (ParentKey, OrganKey,
 * LinkManKey, HeadEmpKey) are stored as plain ints, with no navigation property or lookup in this
 * class.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Org_Department.
    /// </summary>
    [Table(TableName = "Org_Department")]
    public class OrgDepartment : EntityObject<OrgDepartment>
    {
        #region 私有属性定义
        /// <summary>
        /// Fields start at their type defaults: 0 for the ints and for Level, DateTime.MinValue for
        /// the dates, and null for the strings. That includes Code and Name, whose columns are
        /// marked non-nullable.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        string _ShortName;
        byte _Level;
        int _ParentKey;
        int _Sort;
        int _OrganKey;
        int _LinkManKey;
        int _HeadEmpKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        public OrgDepartment()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// IsIdentity and IsPrimaryKey are split across two properties: ID is the identity column
        /// and Key, next, is the primary key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get { return _Key; }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }
        /// <summary>
        /// Code is declared DbType.AnsiString, a non-Unicode string type, while Name and ShortName
        /// use DbType.String. Characters outside the database's code page may not survive in Code.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public string Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code", value);
                _Code = value;
                ReportPropertyChanged("Code");
            }
        }
        [Column(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// ShortName and Remark are the only nullable columns of this table.
        /// </summary>
        [Column(SortID = 5, ColumnName = "ShortName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ShortName
        {
            get { return _ShortName; }
            set
            {
                ReportPropertyChanging("ShortName", value);
                _ShortName = value;
                ReportPropertyChanged("ShortName");
            }
        }
        /// <summary>
        /// Level is a byte mapped to DbType.Byte, so it holds 0 to 255. Assigning a larger int
        /// needs an explicit cast, which wraps in an unchecked context; for example, (byte)256
        /// gives 0.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Level", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Level
        {
            get { return _Level; }
            set
            {
                // As in every setter here, the changing report comes before the write, so the
                // field still holds the previous Level at that point.
                ReportPropertyChanging("Level", value);
                _Level = value;
                ReportPropertyChanged("Level");
            }
        }
        /// <summary>
        /// ParentKey is a non-nullable int, so a row always carries some number here. An instance
        /// where it is never set reads as 0.
        /// </summary>
        [Column(SortID = 7, ColumnName = "ParentKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ParentKey
        {
            get { return _ParentKey; }
            set
            {
                ReportPropertyChanging("ParentKey", value);
                _ParentKey = value;
                ReportPropertyChanged("ParentKey");
            }
        }
        /// <summary>
        /// Sort is an ordinary int column; the class does not order anything by it itself.
        /// </summary>
        [Column(SortID = 8, ColumnName = "Sort", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Sort
        {
            get { return _Sort; }
            set
            {
                ReportPropertyChanging("Sort", value);
                _Sort = value;
                ReportPropertyChanged("Sort");
            }
        }
        [Column(SortID = 9, ColumnName = "OrganKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int OrganKey
        {
            get { return _OrganKey; }
            set
            {
                ReportPropertyChanging("OrganKey", value);
                _OrganKey = value;
                ReportPropertyChanged("OrganKey");
            }
        }
        [Column(SortID = 10, ColumnName = "LinkManKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int LinkManKey
        {
            get { return _LinkManKey; }
            set
            {
                ReportPropertyChanging("LinkManKey", value);
                _LinkManKey = value;
                ReportPropertyChanged("LinkManKey");
            }
        }
        [Column(SortID = 11, ColumnName = "HeadEmpKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int HeadEmpKey
        {
            get { return _HeadEmpKey; }
            set
            {
                ReportPropertyChanging("HeadEmpKey", value);
                _HeadEmpKey = value;
                ReportPropertyChanged("HeadEmpKey");
            }
        }
        [Column(SortID = 12, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime CreateDate
        {
            get { return _CreateDate; }
            set
            {
                ReportPropertyChanging("CreateDate", value);
                _CreateDate = value;
                ReportPropertyChanged("CreateDate");
            }
        }
        [Column(SortID = 13, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get { return _CreateUser; }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }
        [Column(SortID = 14, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ModifyDate
        {
            get { return _ModifyDate; }
            set
            {
                ReportPropertyChanging("ModifyDate", value);
                _ModifyDate = value;
                ReportPropertyChanged("ModifyDate");
            }
        }
        /// <summary>
        /// Unlike LibsWorkInstructionFile, this table records ModifyUser alongside ModifyDate.
        /// </summary>
        [Column(SortID = 15, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            get { return _ModifyUser; }
            set
            {
                ReportPropertyChanging("ModifyUser", value);
                _ModifyUser = value;
                ReportPropertyChanged("ModifyUser");
            }
        }
        [Column(SortID = 16, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                // Remark accepts null because the column is nullable. The setter reports a null
                // value the same way as any other.
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
