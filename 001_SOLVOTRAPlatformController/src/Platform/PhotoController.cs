/*
 * Stores and reads image bytes in the Com_Photo table through an entity accessor that is created
 * lazily. AddPhoto inserts a new row and returns its key, and callers then pass that key to
 * UpdatePhoto, DeletePhoto or LoadPhoto, which match rows by that key alone. Apart from the key
 * and the image bytes, every column is written as zero, an empty string or the current time.
 */
using System;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using SOLVOTRA.Utility;
using SOLVOTRA.Platform.Data;
using SOLVOTRA.Platform.Data.Entities;




namespace SOLVOTRA.Platform.Controller.Platform
{
    public class PhotoController : BaseController
    {
        /// <summary>
        /// Created on first use by PhotoDal and then kept for the life of this controller instance.
        /// </summary>
        private EntityObjectAccessor<ComPhoto> photoDal;
        /// <summary>
        /// This lock is static, so every PhotoController instance in the process shares the one
        /// lock around key allocation in AddPhoto.
        /// </summary>
        private static readonly object addPhotoLock = new object();
        public EntityObjectAccessor<ComPhoto> PhotoDal
        {
            get
            {
                if (photoDal == null)
                {
                    photoDal = new EntityObjectAccessor<ComPhoto>();
                }
                return photoDal;
            }
        }

        /// <summary>
        /// 增加图片
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public int AddPhoto(byte[] file)
        {
            // The new key is the current maximum plus one. Reading the maximum and inserting run
            // under one lock, so inserts in this process do not pick the same key.
            int key;
            lock (addPhotoLock)
            {
            // For example, if the largest existing Key is 41, the new row gets 42. The key is
            // computed here in code, not by the database, so uniqueness depends on GetMaxValue
            // seeing every committed row.
            key = Convert.ToInt32(PhotoDal.GetMaxValue("Key")) + 1;
            // The parameter type is set to Image explicitly here, whereas UpdatePhoto lets
            // SqlParameter infer the type from the byte array.
            SqlParameter bPara = new SqlParameter("@BinaryValue", SqlDbType.Image);
            bPara.Value = file;

            PhotoDal.Database.ExecuteNonQuery(@"INSERT INTO [Com_Photo]([Key], [StorageType], [Uri], [UriType], [BinaryValue], [VerifyCode], [VerifyCodeType], [FileLength], [LastWriteTime], [Extension], [SrcDescription], [Summary], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES(@Key, @StorageType, @Uri, @UriType, @BinaryValue, @VerifyCode, @VerifyCodeType, @FileLength, @LastWriteTime, @Extension, @SrcDescription, @Summary, @Type, @Flag,
@Status, @CreateDate, @CreateUser, @ModifyDate, @ModifyUser, @Remark)",
        new SqlParameter("@Key", key),
        PhotoDal.Database.CreateParameter("@StorageType", 0, DbType.Int32),
        new SqlParameter("@Uri", ""),
        PhotoDal.Database.CreateParameter("@UriType", 0, DbType.Int32),
        bPara,
        new SqlParameter("@VerifyCode", ""),
        PhotoDal.Database.CreateParameter("@VerifyCodeType", 0, DbType.Int32),
        PhotoDal.Database.CreateParameter("@FileLength", 0, DbType.Int32),
        new SqlParameter("@LastWriteTime", DateTime.Now),
        new SqlParameter("@Extension", ""),
        new SqlParameter("@SrcDescription", ""),
        new SqlParameter("@Summary", ""),
        new SqlParameter("@Remark", ""),
        PhotoDal.Database.CreateParameter("@CreateUser", 0, DbType.Int32),
        PhotoDal.Database.CreateParameter("@ModifyUser", 0, DbType.Int32),
        new SqlParameter("@CreateDate", DateTime.Now),
        new SqlParameter("@ModifyDate", DateTime.Now),
        PhotoDal.Database.CreateParameter("@Type", 0, DbType.Int32),
        PhotoDal.Database.CreateParameter("@Flag", 0, DbType.Int32),
        PhotoDal.Database.CreateParameter("@Status", 0, DbType.Int32)
            );
            }

            // Returned after the lock is released, and it is the same key that the INSERT wrote.
            return key;
        }
        /// <summary>
        /// 更新图片
        /// </summary>
        /// <param name="photoKey"></param>
        /// <param name="file"></param>
        public void UpdatePhoto(int photoKey, byte[] file)
        {
            // Only the image bytes are replaced, so the other columns written by AddPhoto, such as
            // ModifyDate and LastWriteTime, keep their values. A key with no row makes the
            // statement affect zero rows.
            PhotoDal.Database.ExecuteNonQuery("Update [Com_Photo] set [BinaryValue] = @BinaryValue where [Key] = @Key",
                new SqlParameter("@BinaryValue", file),
                new SqlParameter("@Key", photoKey));
        }


        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="photoKey"></param>
        public void DeletePhoto(int photoKey)
        {
            PhotoDal.Database.ExecuteNonQuery("Delete [Com_Photo] where [Key] = @Key",
                new SqlParameter("@Key", photoKey));
        }


        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="PhotoKey"></param>
        /// <returns></returns>
        public byte[] LoadPhoto(int PhotoKey)
        {
            // Loads the whole row by Key and returns its BinaryValue cast to a byte array.
            ComPhoto photo = PhotoDal.CreateEntity("Key", PhotoKey);
            return (byte[])photo.BinaryValue;
        }
    }
}
