/*
 * Maps one row of the Libs_LoreNodeFieldMapping table onto an object with sixteen properties. Each
 * property carries a Column attribute giving its column name, position, DbType, nullability and
 * key role, and is backed by a private field named with a leading underscore. Reading a property
 * returns its field. Writing one calls ReportPropertyChanging with the name and new value, stores
 * the value, then calls ReportPropertyChanged, both inherited from EntityObject, to which the
 * class passes itself as the type argument. No setter validates its input, so any int, byte, bool,
 * date or string is stored as given.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Libs_LoreNodeFieldMapping.
    /// </summary>
    [Table(TableName = "Libs_LoreNodeFieldMapping")]
    public class LibsLoreNodeFieldMapping : EntityObject<LibsLoreNodeFieldMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// Backing fields, one per mapped property. After the empty constructor the ints and bytes
        /// are 0, the bools false, the dates DateTime.MinValue and the strings null, and those
        /// values are read back until a setter runs.
        /// </summary>
        int _ID;
        int _Key;
        int _NodeKey;
        int _MappingNodeKey;
        int _MappingFieldKey;
        /// <summary>
        /// MappingName is one of only two string columns here marked IsNullable = true, the other
        /// being Remark, so a null in this field matches a column that accepts null.
        /// </summary>
        string _MappingName;
        /// <summary>
        /// FieldType and ShowType are bytes, so they hold only 0 to 255. A wider number must be
        /// cast by the caller, and an unchecked cast from int wraps: 300 becomes 300 - 256 = 44.
        /// </summary>
        byte _FieldType;
        byte _ShowType;
        bool _IsNullable;
        bool _IsMultiple;
        int _Cols;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Sets nothing itself, so every field keeps its C# default until a property is assigned.
        /// </summary>
        public LibsLoreNodeFieldMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is flagged IsIdentity but not IsPrimaryKey, while Key below is the primary key. They
        /// are separate columns with separate setters, so assigning one never changes the other.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // ReportPropertyChanging runs before the assignment, so during that call the
                // getter still returns the old value and the new one arrives only as the argument.
                // The string literal is the only thing naming the property, and it is kept equal
                // to the property name and the ColumnName; renaming the property without it leaves
                // them out of step.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // ReportPropertyChanged comes after the assignment, so by then the getter returns
                // the new value. No comparison with the old value is made, so the pair of calls
                // happens even when the same value is assigned again.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the column marked IsPrimaryKey = true; as a non-nullable int it holds 0 until
        /// set.
        /// </summary>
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
        /// NodeKey, MappingNodeKey and MappingFieldKey are plain non-nullable int columns. No
        /// attribute here ties them to another table, so this class enforces no link between these
        /// values and any row.
        /// </summary>
        [Column(SortID = 3, ColumnName = "NodeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int NodeKey
        {
            get { return _NodeKey; }
            set
            {
                ReportPropertyChanging("NodeKey", value);
                _NodeKey = value;
                ReportPropertyChanged("NodeKey");
            }
        }
        [Column(SortID = 4, ColumnName = "MappingNodeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MappingNodeKey
        {
            get { return _MappingNodeKey; }
            set
            {
                ReportPropertyChanging("MappingNodeKey", value);
                _MappingNodeKey = value;
                ReportPropertyChanged("MappingNodeKey");
            }
        }
        [Column(SortID = 5, ColumnName = "MappingFieldKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int MappingFieldKey
        {
            get { return _MappingFieldKey; }
            set
            {
                ReportPropertyChanging("MappingFieldKey", value);
                _MappingFieldKey = value;
                ReportPropertyChanged("MappingFieldKey");
            }
        }
        /// <summary>
        /// SortID values run from 1 to 16 in the order the properties are declared. MappingName, at
        /// position 6, is declared as DbType.String, the Unicode string type in System.Data.
        /// </summary>
        [Column(SortID = 6, ColumnName = "MappingName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string MappingName
        {
            get { return _MappingName; }
            set
            {
                ReportPropertyChanging("MappingName", value);
                _MappingName = value;
                ReportPropertyChanged("MappingName");
            }
        }
        [Column(SortID = 7, ColumnName = "FieldType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte FieldType
        {
            get { return _FieldType; }
            set
            {
                ReportPropertyChanging("FieldType", value);
                _FieldType = value;
                ReportPropertyChanged("FieldType");
            }
        }
        [Column(SortID = 8, ColumnName = "ShowType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ShowType
        {
            get { return _ShowType; }
            set
            {
                ReportPropertyChanging("ShowType", value);
                _ShowType = value;
                ReportPropertyChanged("ShowType");
            }
        }
        /// <summary>
        /// This IsNullable property is a data column of the row. It is distinct from the IsNullable
        /// named argument inside every Column attribute, so a rename or text search for one can
        /// also hit the other.
        /// </summary>
        [Column(SortID = 9, ColumnName = "IsNullable", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsNullable
        {
            get { return _IsNullable; }
            set
            {
                ReportPropertyChanging("IsNullable", value);
                _IsNullable = value;
                ReportPropertyChanged("IsNullable");
            }
        }
        [Column(SortID = 10, ColumnName = "IsMultiple", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsMultiple
        {
            get { return _IsMultiple; }
            set
            {
                ReportPropertyChanging("IsMultiple", value);
                _IsMultiple = value;
                ReportPropertyChanged("IsMultiple");
            }
        }
        /// <summary>
        /// Cols is a non-nullable Int32 with no range check, so zero or negative values pass
        /// through the setter unchanged.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Cols", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Cols
        {
            get { return _Cols; }
            set
            {
                ReportPropertyChanging("Cols", value);
                _Cols = value;
                ReportPropertyChanged("Cols");
            }
        }
        /// <summary>
        /// CreateDate and ModifyDate are non-nullable DateTime columns. An entity whose dates were
        /// never set carries DateTime.MinValue in both, and no setter here updates ModifyDate when
        /// another property changes.
        /// </summary>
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
        /// <summary>
        /// CreateUser and ModifyUser are ints stored without checks, so the setters accept any
        /// value, including 0.
        /// </summary>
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
        /// <summary>
        /// Remark closes the column list at SortID 16 and, like MappingName, is declared nullable.
        /// </summary>
        [Column(SortID = 16, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get { return _Remark; }
            set
            {
                ReportPropertyChanging("Remark", value);
                _Remark = value;
                ReportPropertyChanged("Remark");
            }
        }
        #endregion
    }
}
