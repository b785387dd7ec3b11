/*
 * Maps one row of the Com_Bug table to an object for the ORM engine. The Table attribute names the
 * table, and each Column attribute gives a column's name, its position (SortID), its DbType,
 * whether it is nullable and whether it is the identity or the key. Every property wraps a private
 * field. Its setter calls ReportPropertyChanging with the new value while the field still holds
 * the old one, writes the field, and then calls ReportPropertyChanged; both methods are inherited
 * from EntityObject<ComBug>. Until a property is assigned, its field keeps the type default: 0,
 * null or DateTime.MinValue.
 */
using System;
using System.Data;

using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// Entity of table Com_Bug.
    /// </summary>
    [Table(TableName = "Com_Bug")]
    public class ComBug : EntityObject<ComBug>
    {
        #region 私有属性定义
        /// <summary>
        /// These fields hold the current values, and only the setters in this class write them.
        /// Every change made through the properties is therefore bracketed by the two change
        /// reports.
        /// </summary>
        int _ID;
        int _Key;
        string _Title;
        string _Description;
        string _Recommend;
        int _Type;
        int _Level;
        string _RepairContent;
        /// <summary>
        /// RepairDate is a non-nullable DateTime here and in its Column attribute, so every row
        /// carries a value. If it is never assigned, the field holds DateTime.MinValue.
        /// </summary>
        DateTime _RepairDate;
        int _RepairUser;
        DateTime _CreateDate;
        int _CreateUser;
        #endregion

        #region 构造函数
        /// <summary>
        /// The constructor does no work and sets no field, so a new instance holds only type
        /// defaults.
        /// </summary>
        public ComBug()
        {
        }
        #endregion

        #region 公共属性定义
        /// <summary>
        /// ID is marked as the identity column but not the primary key. Key below has IsPrimaryKey,
        /// so the two are separate values and the primary key is Key.
        /// </summary>
        [Column(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The change is reported before the assignment, while _ID still holds the old
                // value and value holds the new one. Every setter in these entities uses this
                // order.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // The name passed here and to ReportPropertyChanging is a string literal equal to
                // the ColumnName above. Renaming the property leaves it unchanged unless it is
                // edited by hand.
                ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Key is the only column with IsPrimaryKey in this entity. It is a non-nullable Int32 that
        /// stays 0 until assigned.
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
        /// Title is declared non-nullable, while Description and Recommend below are nullable. The
        /// setter accepts null in every case; the flag is only metadata in the attribute.
        /// </summary>
        [Column(SortID = 3, ColumnName = "Title", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Title
        {
            get { return _Title; }
            set
            {
                ReportPropertyChanging("Title", value);
                _Title = value;
                ReportPropertyChanged("Title");
            }
        }
        [Column(SortID = 4, ColumnName = "Description", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description", value);
                _Description = value;
                ReportPropertyChanged("Description");
            }
        }
        [Column(SortID = 5, ColumnName = "Recommend", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string Recommend
        {
            get { return _Recommend; }
            set
            {
                ReportPropertyChanging("Recommend", value);
                _Recommend = value;
                ReportPropertyChanged("Recommend");
            }
        }
        /// <summary>
        /// Type and Level are required Int32 columns that default to 0. The class stores any int
        /// and gives no meaning to particular values.
        /// </summary>
        [Column(SortID = 6, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        [Column(SortID = 7, ColumnName = "Level", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int Level
        {
            get { return _Level; }
            set
            {
                ReportPropertyChanging("Level", value);
                _Level = value;
                ReportPropertyChanged("Level");
            }
        }
        /// <summary>
        /// RepairContent is the only nullable column among the repair fields. RepairDate and
        /// RepairUser below are non-nullable.
        /// </summary>
        [Column(SortID = 8, ColumnName = "RepairContent", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = DbType.String)]
        public string RepairContent
        {
            get { return _RepairContent; }
            set
            {
                ReportPropertyChanging("RepairContent", value);
                _RepairContent = value;
                ReportPropertyChanged("RepairContent");
            }
        }
        [Column(SortID = 9, ColumnName = "RepairDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
        public DateTime RepairDate
        {
            get { return _RepairDate; }
            set
            {
                ReportPropertyChanging("RepairDate", value);
                _RepairDate = value;
                ReportPropertyChanged("RepairDate");
            }
        }
        [Column(SortID = 10, ColumnName = "RepairUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int RepairUser
        {
            get { return _RepairUser; }
            set
            {
                ReportPropertyChanging("RepairUser", value);
                _RepairUser = value;
                ReportPropertyChanged("RepairUser");
            }
        }
        /// <summary>
        /// CreateDate and CreateUser take SortID 11 and 12, closing a run from 1 to 12 with no
        /// gaps, in declaration order.
        /// </summary>
        [Column(SortID = 11, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.DateTime)]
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
        [Column(SortID = 12, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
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
        #endregion
    }
}
