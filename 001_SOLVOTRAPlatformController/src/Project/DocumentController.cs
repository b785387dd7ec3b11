/*
 * Stores document templates as two linked rows: a ProjDocumentTemplate entity with the name, and a
 * row in Proj_DocumentTemplateFile holding the binary body, joined by the template's
 * TemplateFileKey. Standalone uploaded files live in Proj_DocumentFile and are written with raw
 * SQL. New keys are the current maximum Key plus one; adding a template inserts the file row first
 * so the template can point at its key, and deleting removes the file row first and the template
 * only if that succeeded. The single-row getters turn any exception into null.
 */
using System;
using SOLVOTRA.Platform.Data; 
using SOLVOTRA.Platform.Data.Entities; 
using System.Data.SqlClient;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
namespace SOLVOTRA.Platform.Controller.Project
{
    public class DocumentController : BaseController
    { 
        private EntityObjectAccessor<ProjDocumentTemplate> documentTemplateDal;
        public EntityObjectAccessor<ProjDocumentTemplate> DocumentTemplateDal
        {
            get
            {
                if (documentTemplateDal == null)
                {
                    documentTemplateDal = new EntityObjectAccessor<ProjDocumentTemplate>();
                }
                return documentTemplateDal;
            }
        }

        private EntityObjectAccessor<ProjDocumentTemplateFile> documentTemplateFileDal;
        /// <summary>
        /// Created on first access and reused; the raw SQL writes to Proj_DocumentFile in
        /// AddDocumentFile and DeleteDocumentFile also run through this accessor's Database.
        /// </summary>
        public EntityObjectAccessor<ProjDocumentTemplateFile> DocumentTemplateFileDal
        {
            get
            {
                if (documentTemplateFileDal == null)
                {
                    documentTemplateFileDal = new EntityObjectAccessor<ProjDocumentTemplateFile>();
                }
                return documentTemplateFileDal;
            }
        }

        private EntityObjectAccessor<ProjDocumentFile> documentFileDal;
        public EntityObjectAccessor<ProjDocumentFile> DocumentFileDal
        {
            get
            {
                if (documentFileDal == null)
                {
                    documentFileDal = new EntityObjectAccessor<ProjDocumentFile>();
                }
                return documentFileDal;
            }
        }

        public EntityPagingData<ProjDocumentTemplate> GetPagingData(int pageIndex, int pageSize, string orderby)
        {
            // Pages over all templates with no filter; the accessor takes pageSize before
            // pageIndex.
            EntityPagingData<ProjDocumentTemplate> data = DocumentTemplateDal.EntitiesAccessor.QueryPaging(pageSize, pageIndex, orderby);
            return data;
        }

        public ProjDocumentTemplate GetDocumentTemplate(int TemplateKey)
        {
            try
            {
                // Looks the template up by its Key column; any exception, from the lookup or the
                // database, is swallowed and null is returned, which callers must check.
                return DocumentTemplateDal.CreateEntity("Key",TemplateKey); 
            }
            catch (Exception e) {
                return null;
            }
        }

        public ProjDocumentTemplateFile GetDocumentTemplateFile(int Key)
        {
                try
                {
                    return DocumentTemplateFileDal.CreateEntity("Key", Key);
                }
                catch (Exception e)
                {
                    return null;
                }
        }
        public object GetDocumentTemplateFileBody(int TemplateKey)
        {
            try
            {
                ProjDocumentTemplate o = GetDocumentTemplate(TemplateKey);
                if (o == null)
                {
                    // This is caught by the enclosing catch, so a missing template, like any other
                    // failure, reaches the caller as null rather than as an exception.
                    throw new ArgumentException("模版不存在");
                }
                else {
                    // Loads the file row the template points to through TemplateFileKey and hands
                    // back only its Body.
                    ProjDocumentTemplateFile file = DocumentTemplateFileDal.CreateEntity("Key", o.TemplateFileKey);
                    if (file == null)
                    {
                        return null;
                    }
                    else {
                        return file.Body;
                    }
                }
            }
            catch (Exception e)
            {
                return null;
            } 
        }

        /// <summary>
        /// Same lookup-or-null rule as the template getters, through the Proj_DocumentFile
        /// accessor.
        /// </summary>
        public ProjDocumentFile GetDocumentFile(int Key)
        {
            try
            {
                return DocumentFileDal.CreateEntity("Key", Key);
            }
            catch (Exception e)
            {
                return null;
            }
        }


        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="TemplateKey"></param>
        /// <returns></returns>
        public bool DeleteDocument(int TemplateKey)
        {
            ProjDocumentTemplate o = GetDocumentTemplate(TemplateKey);
            ProjDocumentTemplateFile fileinfo = GetDocumentTemplateFile(o.TemplateFileKey);
            // The file row is deleted first by raw SQL; if no row matched, the method returns
            // false and the template row is kept.
            int i = DocumentTemplateFileDal.Database.ExecuteNonQuery("Delete From [Proj_DocumentTemplateFile] where [Key] = @Key",
                   new SqlParameter("@Key", o.TemplateFileKey));
            if (i == 0)
            {
                return false;
            }
            else
            {
                // Only after the body row is gone is the template itself removed by its primary
                // key, and the result reflects that second delete alone.
                IEntityKey key = o.PrimaryKey;
                int rowsAffected = DocumentTemplateDal.EntitiesAccessor.DeleteEntity(key);
                return rowsAffected > 0;
            } 
        }

        /// <summary>
        /// 更新模版
        /// </summary>
        /// <param name="TemplateKey"></param>
        /// <param name="TemplateName"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool UpdateDocumentTemplate(int TemplateKey , string TemplateName, byte[] result)
        {
            ProjDocumentTemplate o = GetDocumentTemplate(TemplateKey);
            o.Name = TemplateName;
            o.Remark = "";
            o.ModifyUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
            o.ModifyDate = DateTime.Now;

            // The template's name and modify stamps are written first; a zero-row update returns
            // false and leaves the body untouched.
            int rowsAffected = DocumentTemplateDal.EntitiesAccessor.UpdateEntity(o);
            if (rowsAffected == 0)
            {
                return false;
            }
            else
            {
                // The file row is fetched to confirm it exists before the raw update; a null
                // result ends with false.
                ProjDocumentTemplateFile fileinfo = GetDocumentTemplateFile(o.TemplateFileKey);
                if (fileinfo == null)
                {
                    return false;
                }
                else {
                    // The file row takes the template's new name, the new body and its length, so
                    // a 2048-byte upload stores Size 2048.
                    int i = DocumentTemplateFileDal.Database.ExecuteNonQuery("Update [Proj_DocumentTemplateFile] set [Name] = @Name,[Size] = @Size,[Body]=@Body,[ModifyUser]=@ModifyUser ,[ModifyDate]=@ModifyDate where [Key] = @Key",
                   new SqlParameter("@Name", TemplateName),
                   new SqlParameter("@Size", result.Length),
                   new SqlParameter("@Body", result),
                   new SqlParameter("@ModifyUser", Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey)),
                   new SqlParameter("@ModifyDate", DateTime.Now),
                   new SqlParameter("@Key", o.TemplateFileKey));
                    return i > 0;
                }
            }
        }
        /// <summary>
        /// 添加模版
        /// </summary>
        /// <param name="TemplateName"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool AddDocumentTemplate(string TemplateName , byte[] result)
        {
            // The next file key is the file table's current maximum Key plus one; with a maximum
            // of 41 the new row gets 42.
            int id = Convert.ToInt32(DocumentTemplateFileDal.GetMaxValue("Key")) + 1;
            // The body parameter is declared binary and filled with the uploaded bytes.
            SqlParameter spBody = new SqlParameter("@Body", System.Data.SqlDbType.Binary);
            spBody.Value = result;
            // CreateUser and ModifyUser are written as 0 for the file row, while the template row
            // below records the current user.
            int i = DocumentTemplateFileDal.Database.ExecuteNonQuery(@"INSERT INTO [Proj_DocumentTemplateFile]([Key]
                  ,[Name]
                  ,[Size]
                  ,[Body]
                  ,[Sort]
                  ,[Flag]
                  ,[Status]
                  ,[CreateDate]
                  ,[CreateUser]
                  ,[ModifyDate]
                  ,[ModifyUser]
                  ,[Remark])
            VALUES(@Key, @Name,@Size, @Body, @Sort, @Flag, @Status, @CreateDate, @CreateUser, @ModifyDate, @ModifyUser, @Remark)",
                         new SqlParameter("@Key", id),
                         new SqlParameter("@Name", TemplateName),
                         new SqlParameter("@Size", result.Length),
                         spBody,
                         new SqlParameter("@Remark", ""),
                        DocumentTemplateFileDal.Database.CreateParameter("@CreateUser", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@ModifyUser", 0, System.Data.DbType.Int32),
                        new SqlParameter("@CreateDate", DateTime.Now),
                        new SqlParameter("@ModifyDate", DateTime.Now),
                        DocumentTemplateFileDal.Database.CreateParameter("@Sort", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@Flag", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@Status", 0, System.Data.DbType.Int32));
            // If the file insert touched no row, no template is created, so no template points at
            // a file row that was not inserted.
            if (i == 0)
            {
                return false;
            }
            else
            {
                ProjDocumentTemplate inputEntity = new ProjDocumentTemplate();
                // The template key is computed separately as the template table's own maximum Key
                // plus one, so it need not equal the file key id.
                inputEntity.Key = Convert.ToInt32(DocumentTemplateDal.GetMaxValue("Key")) + 1;
                inputEntity.Name = TemplateName;
                // Links the template to the file row inserted above.
                inputEntity.TemplateFileKey = id;
                inputEntity.Remark = "";
                inputEntity.CreateUser = Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey);
                inputEntity.CreateDate = DateTime.Now;
                inputEntity.ModifyDate = DateTime.Now;

                int j = DocumentTemplateDal.EntitiesAccessor.AddEntity(inputEntity);
                return j > 0;
            }
        }

        /// <summary>
        /// 插入入模文件
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="result"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int AddDocumentFile(String Name, byte[] result, String type)
        {
            // The new key follows the same maximum-plus-one rule, on Proj_DocumentFile.
            int id = Convert.ToInt32(DocumentFileDal.GetMaxValue("Key")) + 1;
            SqlParameter spBody = new SqlParameter("@Body", System.Data.SqlDbType.Binary);
            spBody.Value = result;
            // Inserts the file with Sort, Flag and Status at 0, both user columns at 0, and the
            // caller's type string in Type.
            int i = DocumentTemplateFileDal.Database.ExecuteNonQuery(@"INSERT INTO [Proj_DocumentFile]([Key]
                  ,[Name]
                  ,[Size]
                  ,[Body]
                  ,[Type]
                  ,[Sort]
                  ,[Flag]
                  ,[Status]
                  ,[CreateDate]
                  ,[CreateUser]
                  ,[ModifyDate]
                  ,[ModifyUser]
                  ,[Remark])
            VALUES(@Key, @Name, @Size, @Body,  @Type, @Sort, @Flag, @Status, @CreateDate, @CreateUser, @ModifyDate, @ModifyUser, @Remark)",
                         new SqlParameter("@Key", id),
                         new SqlParameter("@name", Name),
                         new SqlParameter("@Size", result.Length),
                         spBody,
                         new SqlParameter("@Type", type),
                         new SqlParameter("@Remark", ""),
                        DocumentTemplateFileDal.Database.CreateParameter("@CreateUser", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@ModifyUser", 0, System.Data.DbType.Int32),
                        new SqlParameter("@CreateDate", DateTime.Now),
                        new SqlParameter("@ModifyDate", DateTime.Now),
                        DocumentTemplateFileDal.Database.CreateParameter("@Sort", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@Flag", 0, System.Data.DbType.Int32),
                        DocumentTemplateFileDal.Database.CreateParameter("@Status", 0, System.Data.DbType.Int32));
            
            // Returns the new key on success and 0 otherwise, so callers can keep the key for a
            // later update or delete.
            return i > 0 ? id :0;
        }
        /// <summary>
        /// 更新入模文件
        /// </summary>
        /// <param name="FileKey"></param>
        /// <param name="FileName"></param>
        /// <param name="result"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool UpdateDocumentFile(Int32 FileKey, String FileName, byte[] result, String type)
        {
                    // Overwrites the name, body, body length and modify stamps of the file with
                    // key FileKey; true when a row matched.
                    int i = DocumentFileDal.Database.ExecuteNonQuery("Update [Proj_DocumentFile] set [Name] = @Name,[Size] = @Size,[Body]=@Body,[ModifyUser]=@ModifyUser ,[ModifyDate]=@ModifyDate where [Key] = @Key",
                   new SqlParameter("@Name", FileName),
                   new SqlParameter("@Size", result.Length),
                   new SqlParameter("@Body", result),
                   new SqlParameter("@ModifyUser", Convert.ToInt32(PlatformContext.Current.LoginController.CurrentUserKey)),
                   new SqlParameter("@ModifyDate", DateTime.Now),
                   new SqlParameter("@Key", FileKey));
                    return i > 0;
        }
        public bool DeleteDocumentFile(int FileKey)
        {
            // Deletes the file row by key with raw SQL; false means no row had that key.
            int i = DocumentTemplateFileDal.Database.ExecuteNonQuery("Delete From [Proj_DocumentFile] where [Key] = @Key",
                   new SqlParameter("@Key", FileKey));
            return i > 0;
        }
    }
}
