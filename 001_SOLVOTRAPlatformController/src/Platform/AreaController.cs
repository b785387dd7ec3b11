/*
 * Serves read-only region lookups: all countries, the provinces under one country, the cities
 * under one province, and all nations. Each entity type has its own accessor, built on first use
 * and then kept in a field, so repeated queries reuse it. A caller walks the hierarchy by passing
 * a country's key to GetProvinceByCountry and then a province's key to GetCityByProvince.
 */
using System.Data.SqlClient;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;
using System.Collections.Generic;

namespace SOLVOTRA.Platform.Controller.Platform
{
    /// <summary>
    /// 域控制器
    /// </summary>
    public class AreaController : BaseController
    { 
        private EntityObjectAccessor<SysCountry> countryDal;
        /// <summary>
        /// Created lazily on the first get, with later gets returning the same instance; the other
        /// three accessor properties follow the same pattern.
        /// </summary>
        public EntityObjectAccessor<SysCountry> CountryDal
        {
            get
            {
                if (countryDal == null)
                {
                    countryDal = new EntityObjectAccessor<SysCountry>();
                }
                return countryDal;
            }
        }

        private EntityObjectAccessor<SysProvince> provinceDal;
        public EntityObjectAccessor<SysProvince> ProvinceDal
        {
            get
            {
                if (provinceDal == null)
                {
                    provinceDal = new EntityObjectAccessor<SysProvince>();
                }
                return provinceDal;
            }
        }

        private EntityObjectAccessor<SysCity> cityDal;
        public EntityObjectAccessor<SysCity> CityDal
        {
            get
            {
                if (cityDal == null)
                {
                    cityDal = new EntityObjectAccessor<SysCity>();
                }
                return cityDal;
            }
        }

        private EntityObjectAccessor<SysNation> nationDal;
        public EntityObjectAccessor<SysNation> NationDal
        {
            get
            {
                if (nationDal == null)
                {
                    nationDal = new EntityObjectAccessor<SysNation>();
                }
                return nationDal;
            }
        }

        /// <summary>
        /// 取得所有国家
        /// </summary>
        /// <returns></returns>
        public IList<SysCountry> GetAllCountry()
        {   
            
            return CountryDal.EntitiesAccessor.QueryAll();
        }

        public IList<SysProvince> GetProvinceByCountry(string key)
        {

            // Filters on the CountryKey column with key as the value; GetCityByProvince filters
            // the same way on ProvinceKey.
            return ProvinceDal.EntitiesAccessor.Query("CountryKey", key);
        }

        public IList<SysCity> GetCityByProvince(string key)
        {

            return CityDal.EntitiesAccessor.Query("ProvinceKey", key);
        }

        public IList<SysNation> GetAllNation()
        {
            
            return NationDal.EntitiesAccessor.QueryAll();
        }
  
    }


}
