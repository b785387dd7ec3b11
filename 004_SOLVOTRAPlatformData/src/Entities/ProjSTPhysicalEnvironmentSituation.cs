/*
 * Maps one row of the Proj_STPhysicalEnvironmentSituation table to an object. TableAttribute names
 * the table. Each property's ColumnAttribute gives its column name, a SortID, a DbType and flags
 * for identity, primary key and nullability. Every setter calls ReportPropertyChanging with the
 * incoming value while the old one is still stored, writes the field, then calls
 * ReportPropertyChanged; both come from the EntityObject base. The class only holds data and sets
 * none of its fields itself.
 */
using System;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.ORM.Engine;
using System.Data;
namespace SOLVOTRA.Platform.Data.Entities
{
    /// <summary>
    /// The table name is given here as a literal and is not taken from the class name, so renaming
    /// the table means editing this string.
    /// </summary>
    [TableAttribute(TableName = "Proj_STPhysicalEnvironmentSituation")]
    public  class ProjSTPhysicalEnvironmentSituation : EntityObject<ProjSTPhysicalEnvironmentSituation>
    {
        #region Private Members

        /// <summary>
        /// The fields keep their type defaults until assigned, because the constructor sets
        /// nothing: 0 for the ints and bytes, null for the three strings.
        /// </summary>
        private int _ID;
        private int _Key;
        private int _SubProjectKey;
        private string _Name;
        private string _Location;
        private string _RelateSystem;
        private byte _Flag;
        private byte _Status;
        #endregion

        #region Constructing Functions


        /// <summary>
        /// A new instance therefore has Key 0 and null Name, Location and RelateSystem until the
        /// caller fills them.
        /// </summary>
        public ProjSTPhysicalEnvironmentSituation()
        {
            
        }


        #endregion

        #region Object Properties
        
        #region ID


        /// <summary>
        /// ID is flagged as the identity column but not as the primary key; Key carries
        /// IsPrimaryKey, so these are two different properties in this mapping.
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
                // The changing report receives the new value before the field is overwritten, so
                // during that call ID still returns the old value. There is no equality check, so
                // assigning the same value still raises both reports.
                this.ReportPropertyChanging("ID", value);
                this._ID = value;
                this.ReportPropertyChanged("ID");
            }
        }


        #endregion
        
        #region Key


        /// <summary>
        /// Key is the only property in this class marked as primary key.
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


        /// <summary>
        /// SubProjectKey is a plain int, and nothing here checks what it refers to.
        /// </summary>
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
        
        #region Name


        /// <summary>
        /// Name, Location and RelateSystem are declared non-nullable, yet their fields start as
        /// null, so a caller has to assign each of them.
        /// </summary>
        [ColumnAttribute(SortID = 4, ColumnName = "Name", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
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
        
        #region Location


        [ColumnAttribute(SortID = 5, ColumnName = "Location", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string Location
        {
            get
            {
                return this._Location;
            }
            set
            {
                this.ReportPropertyChanging("Location", value);
                this._Location = value;
                this.ReportPropertyChanged("Location");
            }
        }


        #endregion

        #region RelateSystem


        [ColumnAttribute(SortID = 6, ColumnName = "RelateSystem", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.String)]
        public string RelateSystem
        {
            get
            {
                return this._RelateSystem;
            }
            set
            {
                this.ReportPropertyChanging("RelateSystem", value);
                this._RelateSystem = value;
                this.ReportPropertyChanged("RelateSystem");
            }
        }
        #endregion

        #region Flag


        /// <summary>
        /// Flag and Status are bytes, so each holds 0 to 255 and defaults to 0; this class gives
        /// their values no meaning.
        /// </summary>
        [ColumnAttribute(SortID = 6, ColumnName = "Flag", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
        public byte Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                // The string passed is the same text as the property and column name. It is a
                // plain literal rather than nameof, so a rename must change it by hand or the
                // reports carry the old name.
                this.ReportPropertyChanging("Flag", value);
                this._Flag = value;
                this.ReportPropertyChanged("Flag");
            }
        }


        #endregion

        #region Status


        [ColumnAttribute(SortID = 7, ColumnName = "Status", IsIdentity = false, IsPrimaryKey = false, IsNullable = false, DataType = DbType.Byte)]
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
        
        #endregion

    }

}
