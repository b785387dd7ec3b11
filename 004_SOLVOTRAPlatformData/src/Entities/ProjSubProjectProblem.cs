/*
 * Maps one row of the Proj_SubProjectProblem table to an object with eight columns, all declared
 * non-nullable. Besides its own Name and double Value, a row carries several int key columns. Each
 * ColumnAttribute supplies the column name, a SortID from 1 to 8 in declaration order, a DbType
 * and identity and key flags. Every setter brackets the field write between
 * ReportPropertyChanging, which gets the new value while the old one is still stored, and
 * ReportPropertyChanged, both inherited from EntityObject. The class holds data only.
 */
using System;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table is named explicitly here, so renaming the class does not move the mapping and
    /// renaming the table means changing this literal.
    /// </summary>
    [TableAttribute(TableName = "Proj_SubProjectProblem")]
    public  class ProjSubProjectProblem : EntityObject<ProjSubProjectProblem>
    {
        #region Private Members

        /// <summary>
        /// Because the constructor assigns nothing, fields keep their defaults until set: 0 for the
        /// ints, 0.0 for Value and null for Name.
        /// </summary>
        private int _ID;
        private int _Key;
        private int _SubProjectKey;
        private int _SystemKey;
        private string _Name;
        private double _Value;
        private int _InstrKey;
        private int _TierKey;
        #endregion

        #region Constructing Functions


        /// <summary>
        /// A fresh instance has Key 0 and a null Name even though the Name column is declared
        /// non-nullable, so callers must fill it.
        /// </summary>
        public ProjSubProjectProblem()
        {
            
        }


        #endregion

        #region Object Properties
        
        #region ID


        /// <summary>
        /// ID is the identity column, not the primary key; Key below is the primary key, so look
        /// rows up by the right one.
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
                // The old ID is still in the field while the changing report runs. No equality
                // check is made, so setting an unchanged value reports both events anyway.
                this.ReportPropertyChanging("ID", value);
                this._ID = value;
                this.ReportPropertyChanged("ID");
            }
        }


        #endregion
        
        #region Key


        /// <summary>
        /// Key is the single property flagged IsPrimaryKey in this mapping.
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
        
        #region SubProjectKey


        [ColumnAttribute(SortID = 3, ColumnName = "SubProjectKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SubProjectKey
        {
            get
            {
                return this._SubProjectKey;
            }
            set
            {
                this.ReportPropertyChanging("SubProjectKey", value);
                this._SubProjectKey = value;
                this.ReportPropertyChanged("SubProjectKey");
            }
        }


        #endregion
        
        #region SystemKey


        /// <summary>
        /// SystemKey, InstrKey and TierKey, like SubProjectKey, are plain non-nullable ints;
        /// nothing in this class checks what they point to.
        /// </summary>
        [ColumnAttribute(SortID = 4, ColumnName = "SystemKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int SystemKey
        {
            get
            {
                return this._SystemKey;
            }
            set
            {
                this.ReportPropertyChanging("SystemKey", value);
                this._SystemKey = value;
                this.ReportPropertyChanged("SystemKey");
            }
        }


        #endregion
        
        #region Name


        [ColumnAttribute(SortID = 5, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name", value);
                this._Name = value;
                this.ReportPropertyChanged("Name");
            }
        }


        #endregion
        
        #region Value


        /// <summary>
        /// Value is the only floating-point column, mapped as DbType.Double to a C# double.
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "Value", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Double)]
        public double Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // The literal "Value" names the property being reported, while the bare value
                // beside it is the setter's incoming argument.
                this.ReportPropertyChanging("Value", value);
                this._Value = value;
                this.ReportPropertyChanged("Value");
            }
        }


        #endregion
        
        #region InstrKey


        [ColumnAttribute(SortID = 7, ColumnName = "InstrKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int InstrKey
        {
            get
            {
                return this._InstrKey;
            }
            set
            {
                this.ReportPropertyChanging("InstrKey", value);
                this._InstrKey = value;
                this.ReportPropertyChanged("InstrKey");
            }
        }


        #endregion
        
        #region TierKey


        /// <summary>
        /// TierKey is the last column, SortID 8. A column inserted between existing ones would need
        /// the later SortIDs shifted to keep the 1 to 8 sequence.
        /// </summary>
        [ColumnAttribute(SortID = 8, ColumnName = "TierKey", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Int32)]
        public int TierKey
        {
            get
            {
                return this._TierKey;
            }
            set
            {
                this.ReportPropertyChanging("TierKey", value);
                this._TierKey = value;
                this.ReportPropertyChanged("TierKey");
            }
        }
        
        #endregion
        
        #endregion

    }

}
