/*
 * Holds one row of Proj_SubProjectRoleMapping. The row carries an identity ID, the primary Key,
 * two Int32 references (SubProjectKey and RoleKey), three byte codes (Type, Flag and Status),
 * creation and modification stamps and a remark. Each property wraps one private field and carries
 * a Column attribute describing the column to the ORM. Each setter calls ReportPropertyChanging,
 * stores the value, then calls ReportPropertyChanged, both inherited from EntityObject.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Proj_SubProjectRoleMapping.
    /// </summary>
    [Table(TableName = "Proj_SubProjectRoleMapping")]
    public class ProjSubProjectRoleMapping : EntityObject<ProjSubProjectRoleMapping>
    {
        #region 私有属性定义
        /// <summary>
        /// Fields start at 0, DateTime.MinValue or null until a property setter assigns them.
        /// </summary>
        int _ID;
        int _Key;
        int _SubProjectKey;
        int _RoleKey;
        /// <summary>
        /// Byte codes hold 0 to 255. No meaning is attached to particular values here, and a new
        /// instance reads 0 for each.
        /// </summary>
        byte _Type;
        byte _Flag;
        byte _Status;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// Produces a row with all defaults; fill it through the properties so each assignment
        /// triggers the change reports.
        /// </summary>
        public ProjSubProjectRoleMapping()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is marked as the identity column, while Key below is marked as the primary key; the
        /// flags are split between the two.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // At this point _ID still holds the old value and the argument is the new one.
                // ReportPropertyChanged runs only after the field is overwritten, so the two calls
                // bracket the write.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is not an identity, so it is never generated by this class; if the caller does not
        /// set it, it stays 0.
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
        /// SubProjectKey and RoleKey are non-nullable Int32 columns. Nothing in this class checks
        /// that they point to existing rows.
        /// </summary>
        [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjectKey
        {
            get { return _SubProjectKey; }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }
        [Column(SortID = 4, ColumnName = "RoleKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RoleKey
        {
            get { return _RoleKey; }
            set
            {
                ReportPropertyChanging("RoleKey", value);
                _RoleKey = value;
                ReportPropertyChanged("RoleKey");
            }
        }
        /// <summary>
        /// The byte field, byte property and DbType.Byte are three separate declarations, so any
        /// change of width has to be made in each of them.
        /// </summary>
        [Column(SortID = 5, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get { return _Flag; }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }
        [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// CreateDate and CreateUser, and ModifyDate and ModifyUser, form two audit pairs that this
        /// class never sets by itself.
        /// </summary>
        [Column(SortID = 8, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 9, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 10, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 11, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark is the only nullable column in this entity and carries the last SortID, 12.
        /// </summary>
        [Column(SortID = 12, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
