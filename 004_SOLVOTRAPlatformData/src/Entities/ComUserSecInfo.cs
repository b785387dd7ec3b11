/*
 * Maps one row of table Com_UserSecInfo onto an object. For a UserKey, the row holds a Password
 * string with its own create and modify audit fields, plus boolean markers and the values they
 * relate to: an Email, an IDcard and three question-and-answer pairs. The class passes itself as
 * the type argument to EntityObject<ComUserSecInfo>. Each property keeps its value in a private
 * backing field, and each setter wraps the assignment between ReportPropertyChanging and
 * ReportPropertyChanged. No property reads or changes another, so the flags, the Pwd audit fields
 * and the values they relate to stay consistent only if callers set them together.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;


namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// SortID values below run from 1 to 29 in declaration order, and every ColumnName equals its
    /// property name.
    /// </summary>
    [TableAttribute(TableName = "Com_UserSecInfo")]
    public class ComUserSecInfo : EntityObject<ComUserSecInfo>
    {
        /// <summary>
        /// The constructor assigns nothing. A new instance therefore has every bool false, so no
        /// protection flag is set and IsNullPwd and IsNeedChangePwd are false. Every string starts
        /// null, ints and bytes start at 0, and DateTime fields start at DateTime.MinValue.
        /// </summary>
        public ComUserSecInfo()
        {
        }

        #region 属性
        /// <summary>
        /// ID is the only column marked IsIdentity and IsPrimaryKey in this class.
        /// </summary>
        private int _ID;
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report gets the incoming value before _ID is overwritten, and the
                // changed report follows the assignment; all 29 setters here use this order with
                // their own property name.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// UserKey is a non-nullable int with no attribute linking it to another table, and the
        /// class does not check it.
        /// </summary>
        private int _UserKey;
        [ColumnAttribute(SortID = 2, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Password is a nullable DbType.String column. The setter stores exactly the string it is
        /// given, and the class applies no transformation, length limit or check.
        /// </summary>
        private string _Password;
        [ColumnAttribute(SortID = 3, ColumnName = "Password", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Password
        {
            get { return _Password; }
            set
            {
                ReportPropertyChanging("Password", value);
                _Password = value;
                ReportPropertyChanged("Password");
            }
        }

        /// <summary>
        /// IsNullPwd is a separate non-nullable boolean. The class never derives it from Password,
        /// so a null Password and a false IsNullPwd can coexist unless a caller sets both.
        /// </summary>
        private bool _IsNullPwd;
        [ColumnAttribute(SortID = 4, ColumnName = "IsNullPwd", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsNullPwd
        {
            get { return _IsNullPwd; }
            set
            {
                ReportPropertyChanging("IsNullPwd", value);
                _IsNullPwd = value;
                ReportPropertyChanged("IsNullPwd");
            }
        }

        /// <summary>
        /// IsNeedChangePwd is a non-nullable boolean. Nothing in this class sets or clears it in
        /// response to a Password change.
        /// </summary>
        private bool _IsNeedChangePwd;
        [ColumnAttribute(SortID = 5, ColumnName = "IsNeedChangePwd", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsNeedChangePwd
        {
            get { return _IsNeedChangePwd; }
            set
            {
                ReportPropertyChanging("IsNeedChangePwd", value);
                _IsNeedChangePwd = value;
                ReportPropertyChanged("IsNeedChangePwd");
            }
        }

        /// <summary>
        /// PwdCreateDate, PwdCreateUser, PwdModifyDate and PwdModifyUser form an audit set for
        /// Password, separate from the row-level CreateDate group. Their columns allow null, while
        /// the properties are value types whose unset values are DateTime.MinValue and 0.
        /// </summary>
        private DateTime _PwdCreateDate;
        [ColumnAttribute(SortID = 6, ColumnName = "PwdCreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PwdCreateDate
        {
            get { return _PwdCreateDate; }
            set
            {
                ReportPropertyChanging("PwdCreateDate", value);
                _PwdCreateDate = value;
                ReportPropertyChanged("PwdCreateDate");
            }
        }

        /// <summary>
        /// PwdCreateUser and PwdModifyUser are plain ints. The class does not set them when
        /// Password changes, so they hold whatever a caller last assigned.
        /// </summary>
        private int _PwdCreateUser;
        [ColumnAttribute(SortID = 7, ColumnName = "PwdCreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int PwdCreateUser
        {
            get { return _PwdCreateUser; }
            set
            {
                ReportPropertyChanging("PwdCreateUser", value);
                _PwdCreateUser = value;
                ReportPropertyChanged("PwdCreateUser");
            }
        }

        private DateTime _PwdModifyDate;
        [ColumnAttribute(SortID = 8, ColumnName = "PwdModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public DateTime PwdModifyDate
        {
            get { return _PwdModifyDate; }
            set
            {
                ReportPropertyChanging("PwdModifyDate", value);
                _PwdModifyDate = value;
                ReportPropertyChanged("PwdModifyDate");
            }
        }

        private int _PwdModifyUser;
        [ColumnAttribute(SortID = 9, ColumnName = "PwdModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int PwdModifyUser
        {
            get { return _PwdModifyUser; }
            set
            {
                ReportPropertyChanging("PwdModifyUser", value);
                _PwdModifyUser = value;
                ReportPropertyChanged("PwdModifyUser");
            }
        }

        /// <summary>
        /// IsSetPwdProtect, IsSetEmailProtect, IsSetIDcardProtect and IsSetQuestionProtect are four
        /// independent non-nullable booleans. Setting one affects no other property.
        /// </summary>
        private bool _IsSetPwdProtect;
        [ColumnAttribute(SortID = 10, ColumnName = "IsSetPwdProtect", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsSetPwdProtect
        {
            get { return _IsSetPwdProtect; }
            set
            {
                ReportPropertyChanging("IsSetPwdProtect", value);
                _IsSetPwdProtect = value;
                ReportPropertyChanged("IsSetPwdProtect");
            }
        }

        /// <summary>
        /// IsSetEmailProtect is not linked to Email in this class, so true with a null Email, or
        /// false with an Email present, is representable.
        /// </summary>
        private bool _IsSetEmailProtect;
        [ColumnAttribute(SortID = 11, ColumnName = "IsSetEmailProtect", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsSetEmailProtect
        {
            get { return _IsSetEmailProtect; }
            set
            {
                ReportPropertyChanging("IsSetEmailProtect", value);
                _IsSetEmailProtect = value;
                ReportPropertyChanged("IsSetEmailProtect");
            }
        }

        private bool _IsSetIDcardProtect;
        [ColumnAttribute(SortID = 12, ColumnName = "IsSetIDcardProtect", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsSetIDcardProtect
        {
            get { return _IsSetIDcardProtect; }
            set
            {
                ReportPropertyChanging("IsSetIDcardProtect", value);
                _IsSetIDcardProtect = value;
                ReportPropertyChanged("IsSetIDcardProtect");
            }
        }

        private bool _IsSetQuestionProtect;
        [ColumnAttribute(SortID = 13, ColumnName = "IsSetQuestionProtect", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Boolean)]
        public bool IsSetQuestionProtect
        {
            get { return _IsSetQuestionProtect; }
            set
            {
                ReportPropertyChanging("IsSetQuestionProtect", value);
                _IsSetQuestionProtect = value;
                ReportPropertyChanged("IsSetQuestionProtect");
            }
        }

        /// <summary>
        /// Email uses DbType.AnsiString, a non-Unicode string type, whereas Password, Remark and
        /// the question and answer columns use the Unicode DbType.String.
        /// </summary>
        private string _Email;
        [ColumnAttribute(SortID = 14, ColumnName = "Email", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string Email
        {
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email", value);
                _Email = value;
                ReportPropertyChanged("Email");
            }
        }

        /// <summary>
        /// IDcard also maps to DbType.AnsiString and may be null. The class stores it as given,
        /// with no format check.
        /// </summary>
        private string _IDcard;
        [ColumnAttribute(SortID = 15, ColumnName = "IDcard", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.AnsiString)]
        public string IDcard
        {
            get { return _IDcard; }
            set
            {
                ReportPropertyChanging("IDcard", value);
                _IDcard = value;
                ReportPropertyChanged("IDcard");
            }
        }

        /// <summary>
        /// Question1 through Answer3 are three nullable Unicode pairs whose SortIDs 16 to 21
        /// alternate question then answer.
        /// </summary>
        private string _Question1;
        [ColumnAttribute(SortID = 16, ColumnName = "Question1", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Question1
        {
            get { return _Question1; }
            set
            {
                ReportPropertyChanging("Question1", value);
                _Question1 = value;
                ReportPropertyChanged("Question1");
            }
        }

        /// <summary>
        /// Each answer is stored exactly as the setter receives it; this class does no comparison,
        /// trimming or case handling.
        /// </summary>
        private string _Answer1;
        [ColumnAttribute(SortID = 17, ColumnName = "Answer1", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Answer1
        {
            get { return _Answer1; }
            set
            {
                ReportPropertyChanging("Answer1", value);
                _Answer1 = value;
                ReportPropertyChanged("Answer1");
            }
        }

        private string _Question2;
        [ColumnAttribute(SortID = 18, ColumnName = "Question2", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Question2
        {
            get { return _Question2; }
            set
            {
                ReportPropertyChanging("Question2", value);
                _Question2 = value;
                ReportPropertyChanged("Question2");
            }
        }

        private string _Answer2;
        [ColumnAttribute(SortID = 19, ColumnName = "Answer2", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Answer2
        {
            get { return _Answer2; }
            set
            {
                ReportPropertyChanging("Answer2", value);
                _Answer2 = value;
                ReportPropertyChanged("Answer2");
            }
        }

        private string _Question3;
        [ColumnAttribute(SortID = 20, ColumnName = "Question3", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Question3
        {
            get { return _Question3; }
            set
            {
                ReportPropertyChanging("Question3", value);
                _Question3 = value;
                ReportPropertyChanged("Question3");
            }
        }

        private string _Answer3;
        [ColumnAttribute(SortID = 21, ColumnName = "Answer3", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Answer3
        {
            get { return _Answer3; }
            set
            {
                ReportPropertyChanging("Answer3", value);
                _Answer3 = value;
                ReportPropertyChanged("Answer3");
            }
        }

        /// <summary>
        /// Type, Flag and Status map to DbType.Byte, so each holds 0 to 255, and the class gives
        /// their values no meaning.
        /// </summary>
        private byte _Type;
        [ColumnAttribute(SortID = 22, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [ColumnAttribute(SortID = 23, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        [ColumnAttribute(SortID = 24, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        /// CreateDate, CreateUser, ModifyDate and ModifyUser are non-nullable row-level audit
        /// columns, distinct from the Pwd audit set. The class never fills them itself.
        /// </summary>
        private DateTime _CreateDate;
        [ColumnAttribute(SortID = 25, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [ColumnAttribute(SortID = 26, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        [ColumnAttribute(SortID = 27, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [ColumnAttribute(SortID = 28, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// Remark closes the column list at SortID 29. It is a nullable DbType.String, the Unicode
        /// string type.
        /// </summary>
        private string _Remark;
        [ColumnAttribute(SortID = 29, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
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
