/*
 * Maps one row of the Emp_FamilyMember table to an object through the SOLVOTRA ORM attributes. The
 * class attribute names the table, and each property's ColumnAttribute gives the column name, its
 * place by SortID, its DbType, its nullability and its key role. Every property keeps its value in
 * a private backing field. Every setter calls ReportPropertyChanging with the property name and
 * the incoming value, writes the field, then calls ReportPropertyChanged with the name, so the
 * inherited EntityObject<EmpFamilyMember> base hears of each assignment on both sides of the
 * write. ID is the one column flagged as both identity and primary key.
 */
using System;
using System.Data;
using SOLVOTRA.ORM;
using SOLVOTRA.ORM.Annotations;

namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// 家庭成员
    /// </summary>
    [TableAttribute(TableName = "Emp_FamilyMember")]
    public class EmpFamilyMember : SOLVOTRA.ORM.Engine.EntityObject<EmpFamilyMember>
    {
        #region Entity Basic

        /// <summary>
        /// Backing fields are declared in the same order as SortID 1 to 16. The empty constructor
        /// leaves them at language defaults: 0 for numbers, null for strings and DateTime.MinValue
        /// for dates.
        /// </summary>
        private int _ID;
        private int _EmpKey;
        private string _Name;
        /// <summary>
        /// SexKey, FamilyMemberType, Type, Flag and Status are bytes mapped to DbType.Byte, so each
        /// holds 0 to 255. The shown code gives no meaning to any particular value.
        /// </summary>
        private byte _SexKey;
        private byte _FamilyMemberType;
        private string _WorkUnit;
        private string _Contact;
        private string _Summary;
        private byte _Type;
        private byte _Flag;
        private byte _Status;
        private DateTime _CreateDate;
        private int _CreateUser;
        private DateTime _ModifyDate;
        private int _ModifyUser;
        private string _Remark;

        #endregion


        #region Contructor

        /// <summary>
        /// Parameterless and empty, so no setter runs during construction and no change is reported
        /// for the initial default values.
        /// </summary>
        public EmpFamilyMember()
        {
        }

        #endregion

        #region Entity Property

        /// <summary>
        /// Because ID is flagged both IsIdentity and IsPrimaryKey, rows are keyed by a
        /// database-generated number. Assigning ID in code still passes through the same change
        /// reporting as any other property.
        /// </summary>
        [ColumnAttribute(SortID = 1, ColumnName = "ID", IsIdentity = true, IsPrimaryKey = true, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int ID
        {
            get { return _ID; }
            set
            {
                // The changing report runs before _ID is overwritten. During that call the field
                // still holds the old value, and the argument carries the new one.
                ReportPropertyChanging("ID", value);
                _ID = value;
                // The name string is a literal that matches both the property name and its
                // ColumnName. Renaming the property does not update it, so the three must be kept
                // in step by hand.
                ReportPropertyChanged("ID");
            }
        }

        /// <summary>
        /// 雇员
        /// </summary>		
        [ColumnAttribute(SortID = 2, ColumnName = "EmpKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int EmpKey
        {
            get { return _EmpKey; }
            // Setters report unconditionally. No comparison with the current value is made, so
            // assigning the same EmpKey twice still produces both reports.
            set
            {
                ReportPropertyChanging("EmpKey", value);
                _EmpKey = value;
                ReportPropertyChanged("EmpKey");
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>		
        [ColumnAttribute(SortID = 3, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.String)]
        public string Name
        {
            // Name's column is marked IsNullable = false, but the field starts as null after
            // construction. The caller must assign a value, because the shown code does not supply
            // one.
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name", value);
                _Name = value;
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 性别
        /// </summary>		
        [ColumnAttribute(SortID = 4, ColumnName = "SexKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public byte SexKey
        {
            get { return _SexKey; }
            set
            {
                ReportPropertyChanging("SexKey", value);
                _SexKey = value;
                ReportPropertyChanged("SexKey");
            }
        }
        
        /// <summary>
        /// 成员类型
        /// </summary>		
        [ColumnAttribute(SortID = 5, ColumnName = "FamilyMemberType", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public byte FamilyMemberType
        {
            get { return _FamilyMemberType; }
            set
            {
                ReportPropertyChanging("FamilyMemberType", value);
                _FamilyMemberType = value;
                ReportPropertyChanged("FamilyMemberType");
            }
        }

        /// <summary>
        /// 工作单位
        /// </summary>		
        [ColumnAttribute(SortID = 6, ColumnName = "WorkUnit", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string WorkUnit
        {
            // WorkUnit, Contact, Summary and Remark are the only columns here marked IsNullable =
            // true. All four are strings, so null fits them directly.
            get { return _WorkUnit; }
            set
            {
                ReportPropertyChanging("WorkUnit", value);
                _WorkUnit = value;
                ReportPropertyChanged("WorkUnit");
            }
        }

        /// <summary>
        /// 联系方式
        /// </summary>		
        [ColumnAttribute(SortID = 7, ColumnName = "Contact", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
        public string Contact
        {
            get { return _Contact; }
            set
            {
                ReportPropertyChanging("Contact", value);
                _Contact = value;
                ReportPropertyChanged("Contact");
            }
        }

        /// <summary>
        /// 简介
        /// </summary>		
        [ColumnAttribute(SortID = 8, ColumnName = "Summary", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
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
        /// 类别
        /// </summary> 	
        [ColumnAttribute(SortID = 9, ColumnName = "Type", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
        public byte Type
        {
            // Type, Flag and Status take SortID 9 to 11. The other entity in this namespace
            // declares these three columns with the same definitions.
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type", value);
                _Type = value;
                ReportPropertyChanged("Type");
            }
        }
        
        /// <summary>
        /// 标记
        /// </summary> 	
        [ColumnAttribute(SortID = 10, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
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

        /// <summary>
        /// 状态
        /// </summary> 	
        [ColumnAttribute(SortID = 11, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Byte)]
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
        /// 创建时间
        /// </summary>		
        [ColumnAttribute(SortID = 12, ColumnName = "CreateDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.DateTime)]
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
        /// 创建者
        /// </summary>		
        [ColumnAttribute(SortID = 13, ColumnName = "CreateUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
        public int CreateUser
        {
            // CreateUser, ModifyUser and both dates are non-nullable and are never set
            // automatically here. They hold whatever the caller assigns, or their defaults.
            get { return _CreateUser; }
            set
            {
                ReportPropertyChanging("CreateUser", value);
                _CreateUser = value;
                ReportPropertyChanged("CreateUser");
            }
        }

        /// <summary>
        /// 修改时间
        /// </summary>		
        [ColumnAttribute(SortID = 14, ColumnName = "ModifyDate", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.DateTime)]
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
        /// 修改者
        /// </summary>		
        [ColumnAttribute(SortID = 15, ColumnName = "ModifyUser", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = System.Data.DbType.Int32)]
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
        /// 备注
        /// </summary>		
        [ColumnAttribute(SortID = 16, ColumnName = "Remark", IsIdentity = false, IsPrimaryKey = false, IsNullable = true, DataType = System.Data.DbType.String)]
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
