/*
 * Maps one row of Proj_STRecordDocumentSituation onto a change-reporting entity. The row links a
 * sub-project key to a document requirement text and a document name, with flag and status bytes.
 * It has none of the audit date, user or remark columns, so its SortIDs run only from 1 to 7. Each
 * setter follows the same order: ReportPropertyChanging, then the field write, then
 * ReportPropertyChanged.
 */
using System;
using System.Data;
using SOLVOTRA.ORM.Engine;
using TableAttribute = SOLVOTRA.ORM.Annotations.TableAttribute;
using ColumnAttribute = SOLVOTRA.ORM.Annotations.ColumnAttribute;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// TableName ties the seven Column mappings below to this table, and the class passes itself as
    /// the base's generic argument.
    /// </summary>
    [Table(TableName = "Proj_STRecordDocumentSituation")]
    public class ProjSTRecordDocumentSituation : EntityObject<ProjSTRecordDocumentSituation>
    {
        #region Fields

        private int _ID;
        private int _Key;
        private int _SubProjectKey;
        private string _DocumentRequire;
        private string _DocumentName;
        private byte _Flag;
        private byte _Status;

        #endregion

        #region Constructor

        /// <summary>
        /// Nothing is initialised, so Key and SubProjectKey start at 0 and both strings start at
        /// null, even though their columns are non-nullable.
        /// </summary>
        public ProjSTRecordDocumentSituation()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the identity column, but it lacks the primary-key mark; Key holds that role.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }

        
        /// <summary>
        /// The Int32 primary key is supplied by the caller and is 0 on a new instance.
        /// </summary>
        [Column(SortID = 2, ColumnName = "Key", IsIdentity = false, IsPrimaryKey = true, IsNullable = false, DataType = DbType.Int32)]
        public  int Key
        {
            get
            {
                return _Key;
            }
            set
            {
                ReportPropertyChanging("Key", value);
                _Key = value;
                ReportPropertyChanged("Key");
            }
        }

        
        /// <summary>
        /// Stored as a plain Int32 with no check that a matching sub-project exists; 0 is accepted
        /// like any other value.
        /// </summary>
        [Column(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public  int SubProjectKey
        {
            get
            {
                return _SubProjectKey;
            }
            set
            {
                ReportPropertyChanging("SubProjectKey", value);
                _SubProjectKey = value;
                ReportPropertyChanged("SubProjectKey");
            }
        }

        
        /// <summary>
        /// DocumentRequire and DocumentName are separate non-nullable Unicode strings. Neither
        /// setter checks for null or empty text.
        /// </summary>
        [Column(SortID = 4, ColumnName = "DocumentRequire", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public  string DocumentRequire
        {
            get
            {
                return _DocumentRequire;
            }
            set
            {
                ReportPropertyChanging("DocumentRequire", value);
                _DocumentRequire = value;
                ReportPropertyChanged("DocumentRequire");
            }
        }

        
        [Column(SortID = 5, ColumnName = "DocumentName", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public  string DocumentName
        {
            get
            {
                return _DocumentName;
            }
            set
            {
                ReportPropertyChanging("DocumentName", value);
                _DocumentName = value;
                ReportPropertyChanged("DocumentName");
            }
        }

        
        /// <summary>
        /// Flag and Status are byte columns, so their values range from 0 to 255, and this class
        /// enforces no meaning for them.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Flag
        {
            get
            {
                return _Flag;
            }
            set
            {
                ReportPropertyChanging("Flag", value);
                _Flag = value;
                ReportPropertyChanged("Flag");
            }
        }

        
        [Column(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public  byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // ReportPropertyChanging sees the incoming value while _Status still holds the old
                // one. The changed report follows the write.
                ReportPropertyChanging("Status", value);
                _Status = value;
                ReportPropertyChanged("Status");
            }
        }
        #endregion
    }
}
