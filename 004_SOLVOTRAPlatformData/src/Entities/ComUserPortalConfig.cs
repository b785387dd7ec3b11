/*
 * Maps one row of the Com_UserPortalConfig table onto a change-tracked object holding a user
 * number, a column count and the shared type, flag, status and audit columns. Unlike the other
 * entities here, ID is both the identity column and the primary key, and there is no separate Key
 * column. Each setter notifies the EntityObject base with the new value before the assignment and
 * with the property name after it, so the base can observe every change in that order.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table is identified by this string, not by the class name.
    /// </summary>
    [Table(TableName = "Com_UserPortalConfig")]
    public class ComUserPortalConfig : EntityObject<ComUserPortalConfig>
    {
		/// <summary>
		/// The constructor only calls the base constructor of the self-referencing generic base.
		/// </summary>
		public ComUserPortalConfig() : base()
		{
		}

		#region Private Fields

		/// <summary>
		/// Backing fields are written only in their setters; ints and bytes start at 0 and DateTime
		/// fields at DateTime.MinValue.
		/// </summary>
		private int _ID;
		private int _UserKey;
		private int _Columns;
		private byte _Type;
		private byte _Flag;
		private byte _Status;
		private DateTime _CreateDate;
		private int _CreateUser;
		private DateTime _ModifyDate;
		private int _ModifyUser;
		private string _Remark;


		#endregion
		
		#region Public Properties

        /// <summary>
        /// ID is flagged as both identity and primary key here, so it alone identifies a row in
        /// this mapping.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // Runs while _ID still holds the previous value, with the incoming value passed
                // alongside the name.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// UserKey is a required Int32 column with no key or uniqueness flag in its mapping.
        /// </summary>
        [Column(SortID = 2, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int UserKey
        {
            get { return _UserKey; }
            set
            {
                ReportPropertyChanging("UserKey", value);
                _UserKey = value;
                ReportPropertyChanged("UserKey");
            }
        }
        /// <summary>
        /// Columns is a plain required Int32; no range is enforced, so zero or negative values are
        /// stored as given.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Columns", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Columns
        {
            get { return _Columns; }
            set
            {
                ReportPropertyChanging("Columns", value);
                _Columns = value;
                ReportPropertyChanged("Columns");
            }
        }
        /// <summary>
        /// Type, Flag and Status are required byte columns, each limited to 0 to 255.
        /// </summary>
        [Column(SortID = 4, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 5, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [Column(SortID = 6, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// The audit columns CreateDate, CreateUser, ModifyDate and ModifyUser are required and
        /// must be set by the caller; nothing here fills them in.
        /// </summary>
        [Column(SortID = 7, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 8, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [Column(SortID = 9, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 10, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// SortID values run from 1 to 11 in declaration order; Remark is the only nullable column
        /// in this class.
        /// </summary>
        [Column(SortID = 11, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
