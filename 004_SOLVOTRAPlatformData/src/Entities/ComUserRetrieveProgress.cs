/*
 * Maps one row of table Com_UserRetrieveProgress onto an object through attributes: TableAttribute
 * names the table and each ColumnAttribute gives a property's column name, sort position, DbType,
 * nullability and key role. The class passes itself as the type argument to
 * EntityObject<ComUserRetrieveProgress>, so it inherits the ReportPropertyChanging and
 * ReportPropertyChanged methods that its setters call. Every property keeps its value in a private
 * backing field. Every setter uses the same three steps: report the coming change, assign the
 * field, then report the completed change. Nothing in the class validates or derives a value; it
 * only carries fields and reports changes to them.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// SortID values below run from 1 to 15 without gaps, in the same order as the properties are
    /// declared, and every ColumnName equals its property name.
    /// </summary>
    [TableAttribute(TableName = "Com_UserRetrieveProgress")]
    public class ComUserRetrieveProgress : EntityObject<ComUserRetrieveProgress>
    {
        /// <summary>
        /// The constructor sets nothing, so a new instance starts with ints and bytes at 0,
        /// DateTime fields at DateTime.MinValue and Remark at null until a setter runs.
        /// </summary>
        public ComUserRetrieveProgress()
        {
        }

        #region 属性
        /// <summary>
        /// ID is the only column here marked both IsIdentity and IsPrimaryKey; its setter still
        /// reports changes exactly like the other properties.
        /// </summary>
        private int _ID;
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // ReportPropertyChanging receives the new value while _ID still holds the old one,
                // and ReportPropertyChanged runs only after the assignment; every setter in this
                // class keeps that order and passes its own property name as the string.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// RetrieveKey is a plain non-nullable int with no attribute tying it to another table, and
        /// the class does not check what it refers to.
        /// </summary>
        private int _RetrieveKey;
        [ColumnAttribute(SortID = 2, ColumnName = "RetrieveKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RetrieveKey
        {
            get { return _RetrieveKey; }
            set
            {
                ReportPropertyChanging("RetrieveKey", value);
                _RetrieveKey = value;
                ReportPropertyChanged("RetrieveKey");
            }
        }

        /// <summary>
        /// ProgressDate, CreateDate and ModifyDate all map to DbType.DateTime and are never set by
        /// the class itself, so each stays at DateTime.MinValue until a caller assigns it.
        /// </summary>
        private DateTime _ProgressDate;
        [ColumnAttribute(SortID = 3, ColumnName = "ProgressDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime ProgressDate
        {
            get { return _ProgressDate; }
            set
            {
                ReportPropertyChanging("ProgressDate", value);
                _ProgressDate = value;
                ReportPropertyChanged("ProgressDate");
            }
        }

        private int _ProgressUser;
        [ColumnAttribute(SortID = 4, ColumnName = "ProgressUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ProgressUser
        {
            get { return _ProgressUser; }
            set
            {
                ReportPropertyChanging("ProgressUser", value);
                _ProgressUser = value;
                ReportPropertyChanged("ProgressUser");
            }
        }

        /// <summary>
        /// ResultType, PwdProgressType, ProgressType, Type, Flag and Status all map to DbType.Byte,
        /// so each holds 0 to 255; the class attaches no meaning or range check to any of them.
        /// </summary>
        private byte _ResultType;
        [ColumnAttribute(SortID = 5, ColumnName = "ResultType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ResultType
        {
            get { return _ResultType; }
            set
            {
                ReportPropertyChanging("ResultType", value);
                _ResultType = value;
                ReportPropertyChanged("ResultType");
            }
        }

        private byte _PwdProgressType;
        [ColumnAttribute(SortID = 6, ColumnName = "PwdProgressType", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Byte)]
        public byte PwdProgressType
        {
            get { return _PwdProgressType; }
            set
            {
                ReportPropertyChanging("PwdProgressType", value);
                _PwdProgressType = value;
                ReportPropertyChanged("PwdProgressType");
            }
        }

        private byte _ProgressType;
        [ColumnAttribute(SortID = 7, ColumnName = "ProgressType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte ProgressType
        {
            get { return _ProgressType; }
            set
            {
                ReportPropertyChanging("ProgressType", value);
                _ProgressType = value;
                ReportPropertyChanged("ProgressType");
            }
        }

        private byte _Type;
        [ColumnAttribute(SortID = 8, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

        private byte _Flag;
        [ColumnAttribute(SortID = 9, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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

        private byte _Status;
        [ColumnAttribute(SortID = 10, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// The audit columns CreateDate, CreateUser, ModifyDate and ModifyUser are ordinary
        /// settable properties; nothing in this class fills them in, so their values are whatever a
        /// caller assigns.
        /// </summary>
        private DateTime _CreateDate;
        [ColumnAttribute(SortID = 11, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        private int _CreateUser;
        [ColumnAttribute(SortID = 12, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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

        private DateTime _ModifyDate;
        [ColumnAttribute(SortID = 13, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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

        private int _ModifyUser;
        [ColumnAttribute(SortID = 14, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark is the only reference-typed column in this class. It maps to DbType.String, the
        /// Unicode string type, and both the column and the property allow null.
        /// </summary>
        private string _Remark;
        [ColumnAttribute(SortID = 15, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
