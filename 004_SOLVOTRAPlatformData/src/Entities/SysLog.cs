/*
 * Holds one row of the Sys_Log table as an object with thirty-one mapped properties. They cover
 * code, title, message and stack trace text; process, thread, activity, session and app-domain
 * details; level, priority, severity, type, flag and status bytes; and create and modify stamps.
 * Each ColumnAttribute gives the column name, a SortID running 1 to 31 in declaration order, a
 * DbType and identity, key and nullability flags. Every setter calls ReportPropertyChanging with
 * the incoming value while the old one is still stored, writes the field, then calls
 * ReportPropertyChanged, both inherited from EntityObject. The class never fills any field itself.
 */
using System;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table name is a literal, so renaming the class leaves the mapping on Sys_Log, and
    /// renaming the table means editing this string.
    /// </summary>
    [TableAttribute(TableName = "Sys_Log")]
    public class SysLog : EntityObject<SysLog>
    {
        #region Private Members


        /// <summary>
        /// Until assigned, the fields keep their type defaults, since the constructor sets nothing:
        /// 0 for ints and bytes, null for strings and DateTime.MinValue for the three DateTime
        /// fields.
        /// </summary>
        private int _ID;

        private int _Key;

        /// <summary>
        /// Code is the only column typed AnsiString rather than String, which in System.Data's
        /// DbType means a non-Unicode string.
        /// </summary>
        private string _Code;

        private string _Title;

        private string _Message;

        private string _StackTrace;

        private int _ProcessID;

        private string _ProcessName;

        private int _ThreadID;

        private string _ThreadName;

        private int _ActivityID;

        private string _ActivityName;

        private string _SessionName;

        private string _ErrorMessage;

        private int _EventID;

        private byte _Level;

        private string _AppDomainName;

        private byte _Priority;

        private int _RelatedActivityId;

        private byte _Severity;

        private DateTime _TimeStamp;

        private int _TypeKey;

        /// <summary>
        /// ExtendedProperties is kept as one string; this class defines no structure for its
        /// contents and never parses it.
        /// </summary>
        private string _ExtendedProperties;

        /// <summary>
        /// Type is a byte column separate from the int TypeKey above, and nothing here keeps the
        /// two consistent.
        /// </summary>
        private byte _Type;

        private byte _Flag;

        private byte _Status;

        /// <summary>
        /// The create and modify date and user pairs are plain fields; the entity does not stamp
        /// them itself.
        /// </summary>
        private DateTime _CreateDate;

        private int _CreateUser;

        private DateTime _ModifyDate;

        private int _ModifyUser;

        private string _Remark;

        #endregion


        #region Constructing Functions


        /// <summary>
        /// A new log entry therefore has Key 0, null Code, Title and Message, and DateTime.MinValue
        /// dates until the caller fills them.
        /// </summary>
        public SysLog()
        {

        }


        #endregion


        #region Object Properties


        #region ID



        /// <summary>
        /// ID is flagged as identity while Key carries IsPrimaryKey, so the identity column and the
        /// primary key are two different properties here.
        /// </summary>
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // During the changing report ID still returns the old value, because the field is
                // written only afterwards. With no equality check, setting the same value reports
                // a change anyway.
                this.ReportPropertyChanging("ID", value);
                this._ID = value;
                this.ReportPropertyChanged("ID");
            }
        }




        #endregion

        #region Key



        /// <summary>
        /// Key is the only property marked as primary key.
        /// </summary>
        [ColumnAttribute(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public int Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this.ReportPropertyChanging("Key", value);
                this._Key = value;
                this.ReportPropertyChanged("Key");
            }
        }




        #endregion

        #region Code



        /// <summary>
        /// Code is declared non-nullable, yet its field starts as null, so a caller must assign it
        /// on every entry.
        /// </summary>
        [ColumnAttribute(SortID = 3, ColumnName = "Code", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.AnsiString)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this.ReportPropertyChanging("Code", value);
                this._Code = value;
                this.ReportPropertyChanged("Code");
            }
        }




        #endregion

        #region Title



        [ColumnAttribute(SortID = 4, ColumnName = "Title", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this.ReportPropertyChanging("Title", value);
                this._Title = value;
                this.ReportPropertyChanged("Title");
            }
        }




        #endregion

        #region Message



        /// <summary>
        /// Message is declared non-nullable while ErrorMessage further down is nullable. Message
        /// needs a value on each entry; ErrorMessage may be left null.
        /// </summary>
        [ColumnAttribute(SortID = 5, ColumnName = "Message", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this.ReportPropertyChanging("Message", value);
                this._Message = value;
                this.ReportPropertyChanged("Message");
            }
        }




        #endregion

        #region StackTrace



        /// <summary>
        /// StackTrace is the first column declared nullable, so a null string here matches its
        /// declaration.
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "StackTrace", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string StackTrace
        {
            get
            {
                return this._StackTrace;
            }
            set
            {
                this.ReportPropertyChanging("StackTrace", value);
                this._StackTrace = value;
                this.ReportPropertyChanged("StackTrace");
            }
        }




        #endregion

        #region ProcessID



        /// <summary>
        /// This column is declared nullable while the property is an int, so the object carries 0
        /// rather than null when ProcessID was never assigned. ThreadID, ActivityID, EventID,
        /// RelatedActivityId and TypeKey are declared the same way.
        /// </summary>
        [ColumnAttribute(SortID = 7, ColumnName = "ProcessID", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ProcessID
        {
            get
            {
                return this._ProcessID;
            }
            set
            {
                // "ProcessID" is a plain literal equal to both the property and the column name,
                // not nameof, so a rename must update it by hand.
                this.ReportPropertyChanging("ProcessID", value);
                this._ProcessID = value;
                this.ReportPropertyChanged("ProcessID");
            }
        }




        #endregion

        #region ProcessName



        [ColumnAttribute(SortID = 8, ColumnName = "ProcessName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ProcessName
        {
            get
            {
                return this._ProcessName;
            }
            set
            {
                this.ReportPropertyChanging("ProcessName", value);
                this._ProcessName = value;
                this.ReportPropertyChanged("ProcessName");
            }
        }




        #endregion

        #region ThreadID



        [ColumnAttribute(SortID = 9, ColumnName = "ThreadID", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ThreadID
        {
            get
            {
                return this._ThreadID;
            }
            set
            {
                this.ReportPropertyChanging("ThreadID", value);
                this._ThreadID = value;
                this.ReportPropertyChanged("ThreadID");
            }
        }




        #endregion

        #region ThreadName



        /// <summary>
        /// The process, thread, activity, session and app-domain name columns are nullable strings,
        /// so each may stay null when no such value is known.
        /// </summary>
        [ColumnAttribute(SortID = 10, ColumnName = "ThreadName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ThreadName
        {
            get
            {
                return this._ThreadName;
            }
            set
            {
                this.ReportPropertyChanging("ThreadName", value);
                this._ThreadName = value;
                this.ReportPropertyChanged("ThreadName");
            }
        }




        #endregion

        #region ActivityID




        [ColumnAttribute(SortID = 11, ColumnName = "ActivityID", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int ActivityID
        {
            get
            {
                return this._ActivityID;
            }
            set
            {
                this.ReportPropertyChanging("ActivityID", value);
                this._ActivityID = value;
                this.ReportPropertyChanged("ActivityID");
            }
        }




        #endregion

        #region ActivityName



        [ColumnAttribute(SortID = 12, ColumnName = "ActivityName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ActivityName
        {
            get
            {
                return this._ActivityName;
            }
            set
            {
                this.ReportPropertyChanging("ActivityName", value);
                this._ActivityName = value;
                this.ReportPropertyChanged("ActivityName");
            }
        }




        #endregion

        #region SessionName




        [ColumnAttribute(SortID = 13, ColumnName = "SessionName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string SessionName
        {
            get
            {
                return this._SessionName;
            }
            set
            {
                this.ReportPropertyChanging("SessionName", value);
                this._SessionName = value;
                this.ReportPropertyChanged("SessionName");
            }
        }




        #endregion

        #region ErrorMessage

        /// <summary>
        /// ErrorMessage is a column independent of Message; nothing in this class copies one into
        /// the other.
        /// </summary>
        [ColumnAttribute(SortID = 14, ColumnName = "ErrorMessage", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ErrorMessage
        {
            get
            {
                return this._ErrorMessage;
            }
            set
            {
                this.ReportPropertyChanging("ErrorMessage", value);
                this._ErrorMessage = value;
                this.ReportPropertyChanged("ErrorMessage");
            }
        }




        #endregion

        #region EventID




        [ColumnAttribute(SortID = 15, ColumnName = "EventID", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int EventID
        {
            get
            {
                return this._EventID;
            }
            set
            {
                this.ReportPropertyChanging("EventID", value);
                this._EventID = value;
                this.ReportPropertyChanged("EventID");
            }
        }




        #endregion

        #region Level




        /// <summary>
        /// Level, Priority, Severity, Type, Flag and Status are non-nullable bytes, each holding 0
        /// to 255 and defaulting to 0. This class assigns none of their values a meaning.
        /// </summary>
        [ColumnAttribute(SortID = 16, ColumnName = "Level", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                this.ReportPropertyChanging("Level", value);
                this._Level = value;
                this.ReportPropertyChanged("Level");
            }
        }




        #endregion

        #region AppDomainName




        [ColumnAttribute(SortID = 17, ColumnName = "AppDomainName", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string AppDomainName
        {
            get
            {
                return this._AppDomainName;
            }
            set
            {
                this.ReportPropertyChanging("AppDomainName", value);
                this._AppDomainName = value;
                this.ReportPropertyChanged("AppDomainName");
            }
        }




        #endregion

        #region Priority




        [ColumnAttribute(SortID = 18, ColumnName = "Priority", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Priority
        {
            get
            {
                return this._Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority", value);
                this._Priority = value;
                this.ReportPropertyChanged("Priority");
            }
        }




        #endregion

        #region RelatedActivityId




        /// <summary>
        /// RelatedActivityId is spelled with "Id" unlike ActivityID's "ID", and the column name and
        /// reported name use the same spelling, so any name matched by string must use it exactly.
        /// </summary>
        [ColumnAttribute(SortID = 19, ColumnName = "RelatedActivityId", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int RelatedActivityId
        {
            get
            {
                return this._RelatedActivityId;
            }
            set
            {
                this.ReportPropertyChanging("RelatedActivityId", value);
                this._RelatedActivityId = value;
                this.ReportPropertyChanged("RelatedActivityId");
            }
        }




        #endregion

        #region Severity




        [ColumnAttribute(SortID = 20, ColumnName = "Severity", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Severity
        {
            get
            {
                return this._Severity;
            }
            set
            {
                this.ReportPropertyChanging("Severity", value);
                this._Severity = value;
                this.ReportPropertyChanged("Severity");
            }
        }




        #endregion

        #region TimeStamp




        /// <summary>
        /// TimeStamp is declared nullable but typed DateTime, so an unset value is
        /// DateTime.MinValue rather than null. It is a separate column from CreateDate and
        /// ModifyDate.
        /// </summary>
        [ColumnAttribute(SortID = 21, ColumnName = "TimeStamp", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.DateTime)]
        public System.DateTime TimeStamp
        {
            get
            {
                return this._TimeStamp;
            }
            set
            {
                this.ReportPropertyChanging("TimeStamp", value);
                this._TimeStamp = value;
                this.ReportPropertyChanged("TimeStamp");
            }
        }




        #endregion

        #region TypeKey




        [ColumnAttribute(SortID = 22, ColumnName = "TypeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.Int32)]
        public int TypeKey
        {
            get
            {
                return this._TypeKey;
            }
            set
            {
                this.ReportPropertyChanging("TypeKey", value);
                this._TypeKey = value;
                this.ReportPropertyChanged("TypeKey");
            }
        }




        #endregion

        #region ExtendedProperties




        /// <summary>
        /// ExtendedProperties is nullable, so an entry with no extra data can leave it null.
        /// </summary>
        [ColumnAttribute(SortID = 23, ColumnName = "ExtendedProperties", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string ExtendedProperties
        {
            get
            {
                return this._ExtendedProperties;
            }
            set
            {
                this.ReportPropertyChanging("ExtendedProperties", value);
                this._ExtendedProperties = value;
                this.ReportPropertyChanged("ExtendedProperties");
            }
        }




        #endregion


        #region Type



        /// <summary>
        /// SortID 24 follows ExtendedProperties at 23. Since the SortIDs run without gaps from 1 to
        /// 31, a column inserted between existing ones would need the later numbers shifted to keep
        /// that sequence.
        /// </summary>
        [ColumnAttribute(SortID = 24, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this.ReportPropertyChanging("Type", value);
                this._Type = value;
                this.ReportPropertyChanged("Type");
            }
        }




        #endregion

        #region Flag



        [ColumnAttribute(SortID = 25, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                this.ReportPropertyChanging("Flag", value);
                this._Flag = value;
                this.ReportPropertyChanged("Flag");
            }
        }




        #endregion

        #region Status



        [ColumnAttribute(SortID = 26, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this.ReportPropertyChanging("Status", value);
                this._Status = value;
                this.ReportPropertyChanged("Status");
            }
        }




        #endregion

        #region CreateDate



        /// <summary>
        /// CreateDate and ModifyDate are non-nullable DateTime columns that default to
        /// DateTime.MinValue, and the entity sets neither, so the code that saves a row has to
        /// supply them.
        /// </summary>
        [ColumnAttribute(SortID = 27, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public System.DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate", value);
                this._CreateDate = value;
                this.ReportPropertyChanged("CreateDate");
            }
        }




        #endregion

        #region CreateUser



        /// <summary>
        /// CreateUser and ModifyUser hold ints, not names, and read 0 when never assigned.
        /// </summary>
        [ColumnAttribute(SortID = 28, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CreateUser
        {
            get
            {
                return this._CreateUser;
            }
            set
            {
                this.ReportPropertyChanging("CreateUser", value);
                this._CreateUser = value;
                this.ReportPropertyChanged("CreateUser");
            }
        }




        #endregion

        #region ModifyDate



        [ColumnAttribute(SortID = 29, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public System.DateTime ModifyDate
        {
            get
            {
                return this._ModifyDate;
            }
            set
            {
                this.ReportPropertyChanging("ModifyDate", value);
                this._ModifyDate = value;
                this.ReportPropertyChanged("ModifyDate");
            }
        }




        #endregion

        #region ModifyUser



        [ColumnAttribute(SortID = 30, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ModifyUser
        {
            get
            {
                return this._ModifyUser;
            }
            set
            {
                this.ReportPropertyChanging("ModifyUser", value);
                this._ModifyUser = value;
                this.ReportPropertyChanged("ModifyUser");
            }
        }




        #endregion

        #region Remark




        /// <summary>
        /// Remark is the last mapped column, SortID 31, and one of the nullable strings, so it may
        /// stay null.
        /// </summary>
        [ColumnAttribute(SortID = 31, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                // The changed report comes only after the field write, so code run from
                // ReportPropertyChanged that reads Remark already sees the new text.
                this.ReportPropertyChanging("Remark", value);
                this._Remark = value;
                this.ReportPropertyChanged("Remark");
            }
        }


        #endregion


        #endregion

    }

}
