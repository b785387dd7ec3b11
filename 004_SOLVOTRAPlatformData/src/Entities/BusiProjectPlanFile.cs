/*
 * Maps one row of the Busi_ProjectPlanFile table to an object with sixteen properties, whose
 * Column attributes number them by SortID from 1 to 16 and give each one's DbType and nullability.
 * Each setter calls ReportPropertyChanging with the column name and new value, stores the value in
 * its private field, then calls ReportPropertyChanged with the same name, so every assignment is
 * reported before and after it takes effect. As in the other entities here, ID is the identity
 * column and Key is the primary key. The class carries four Int32 columns whose names end in Key
 * besides Key itself, and a ReviewStatus held as an int.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Busi_ProjectPlanFile.
    /// </summary>
    [Table(TableName = "Busi_ProjectPlanFile")]
    public class BusiProjectPlanFile : EntityObject<BusiProjectPlanFile>
    {
        #region 私有属性定义
        /// <summary>
        /// These fields keep their C# defaults until a setter writes them: 0 for each int, null for
        /// each string, and DateTime.MinValue for the two dates.
        /// </summary>
        int _ID;
        int _Key;
        string _Code;
        string _Name;
        int _CustomerKey;
        int _PlanProjectKey;
        int _BiddingKey;
        int _EmployeeKey;
        /// <summary>
        /// ReviewStatus is an int mapped to DbType.Int32, unlike the byte-typed status columns of
        /// the sibling entities, so it accepts any 32-bit value.
        /// </summary>
        int _ReviewStatus;
        string _Summary;
        int _UserKey;
        DateTime _CreateDate;
        int _CreateUser;
        DateTime _ModifyDate;
        int _ModifyUser;
        string _Remark;
        #endregion

        #region 构造函数
        /// <summary>
        /// The empty constructor triggers no report calls, because fields start at their defaults
        /// without passing through the setters.
        /// </summary>
        public BusiProjectPlanFile()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is the identity column but not the primary key; Key below holds that role.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report runs while the field still has its old value, and the
                // changed report runs after the write. The literal "ID" must stay equal to the
                // ColumnName above if either is renamed.
                ReportPropertyChanging("ID", value);
                _ID = value;
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key carries IsPrimaryKey = true and is not nullable, so an unassigned instance has a
        /// primary key of 0.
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
        /// Code is mapped as DbType.AnsiString (non-Unicode), while Name and the other text columns
        /// are DbType.String (Unicode).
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
        [Column(SortID = 5, ColumnName = "CustomerKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int CustomerKey
        {
            get { return _CustomerKey; }
            set
            {
                ReportPropertyChanging("CustomerKey", value);
                _CustomerKey = value;
                ReportPropertyChanged("CustomerKey");
            }
        }
        /// <summary>
        /// PlanProjectKey, BiddingKey and CustomerKey are plain non-nullable Int32 columns. Nothing
        /// in this class checks their values or links them to other entities.
        /// </summary>
        [Column(SortID = 6, ColumnName = "PlanProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int PlanProjectKey
        {
            get { return _PlanProjectKey; }
            set
            {
                ReportPropertyChanging("PlanProjectKey", value);
                _PlanProjectKey = value;
                ReportPropertyChanged("PlanProjectKey");
            }
        }
        [Column(SortID = 7, ColumnName = "BiddingKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int BiddingKey
        {
            get { return _BiddingKey; }
            set
            {
                ReportPropertyChanging("BiddingKey", value);
                _BiddingKey = value;
                ReportPropertyChanged("BiddingKey");
            }
        }
        [Column(SortID = 8, ColumnName = "EmployeeKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int EmployeeKey
        {
            get { return _EmployeeKey; }
            set
            {
                ReportPropertyChanging("EmployeeKey", value);
                _EmployeeKey = value;
                ReportPropertyChanged("EmployeeKey");
            }
        }
        /// <summary>
        /// The setter accepts any int for ReviewStatus with no range check, and reports the change
        /// even when the value is unchanged.
        /// </summary>
        [Column(SortID = 9, ColumnName = "ReviewStatus", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ReviewStatus
        {
            get { return _ReviewStatus; }
            set
            {
                ReportPropertyChanging("ReviewStatus", value);
                _ReviewStatus = value;
                ReportPropertyChanged("ReviewStatus");
            }
        }
        /// <summary>
        /// Summary is nullable, as is Remark; every other column of this entity is declared not
        /// nullable.
        /// </summary>
        [Column(SortID = 10, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Summary
        {
            get { return _Summary; }
            set
            {
                ReportPropertyChanging("Summary", value);
                _Summary = value;
                ReportPropertyChanged("Summary");
            }
        }
        /// <summary>
        /// UserKey is a separate column from CreateUser and ModifyUser, and each is assigned on its
        /// own.
        /// </summary>
        [Column(SortID = 11, ColumnName = "UserKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        /// CreateDate and ModifyDate are non-nullable, so an unassigned instance carries
        /// DateTime.MinValue in both.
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
        /// Remark takes the last SortID, 16, which closes a gapless sequence that starts from ID at
        /// 1.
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
