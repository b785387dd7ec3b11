using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SOLVOTRA.ORM.Annotations;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Document.ExcelReader.Impl;
using Xunit;

namespace SOLVOTRA.Tests.Document
{
    public class SurtableReaderTests
    {
        // The example survey workbook: one sheet per section, header row of property names.
        static readonly (string Sheet, Type Entity, Func<SurtableReader, object> Read)[] Sections =
        {
            ("单位基本信息", typeof(ProjSTUnitBaseInfo), r => new[] { r.ReadUnitBaseInfo() }),
            ("信息系统安全管理情况", typeof(ProjSTInfoSystemSafeManageSituation), r => r.ReadInfoSystemSafeManageSituation()),
            ("信息系统安全管理人员情况", typeof(ProjSTInfoSystemSafeManagePersonSituation), r => r.ReadInfoSystemSafeManagePersonSituation()),
            ("信息系统主机房情况", typeof(ProjSTPhysicalEnvironmentSituation), r => r.ReadPhysicalEnvironmentSituation()),
            ("网络拓扑情况", typeof(ProjSTNetTopology), r => r.ReadNetTopology()),
            ("网络结构情况", typeof(ProjSTNetStructureSituation), r => r.ReadNetStructureSituation()),
            ("网络区域边界划分情况", typeof(ProjSTNetRegionBoundarySituation), r => r.ReadNetRegionBoundarySituation()),
            ("网络设备情况", typeof(ProjSTNetDevSituation), r => r.ReadNetDevSituation()),
            ("网络安全设备情况", typeof(ProjSTNetSafeDevSituation), r => r.ReadNetSafeDevSituation()),
            ("服务器情况", typeof(ProjSTServerDevSituation), r => r.ReadServerDevSituation()),
            ("终端机情况", typeof(ProjSTTerminalDevSituation), r => r.ReadTerminalDevSituation()),
            ("业务数据情况", typeof(ProjSTBusinessDataSituation), r => r.ReadBusinessDataSituation()),
            ("应用系统情况", typeof(ProjSTApplicationSystemSituation), r => r.ReadApplicationSystemSituation()),
            ("制度文档", typeof(ProjSTManageDocumentSituation), r => r.ReadManageDocumentSituation()),
            ("记录表单", typeof(ProjSTRecordDocumentSituation), r => r.ReadRecordDocumentSituation()),
            ("证据文件", typeof(ProjSTEvidenceDocumentSituation), r => r.ReadEvidenceDocumentSituation()),
        };

        static List<PropertyInfo> TextColumns(Type entity) =>
            entity.GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetCustomAttributes(typeof(ColumnAttribute), true).Any()).ToList();

        static byte[] Save(IWorkbook workbook)
        {
            var stream = new MemoryStream();
            workbook.Write(stream, false);
            return stream.ToArray();
        }

        [Fact]
        public void EverySectionOfTheExampleWorkbookIsRead()
        {
            // Rows 1 and 3 hold data, row 2 is blank and skipped; Status is a numeric cell.
            var workbook = new XSSFWorkbook();
            foreach (var section in Sections)
            {
                var columns = TextColumns(section.Entity);
                ISheet sheet = workbook.CreateSheet(section.Sheet);
                IRow header = sheet.CreateRow(0);
                header.CreateCell(0).SetCellValue("Status");
                for (int c = 0; c < columns.Count; c++) header.CreateCell(c + 1).SetCellValue(columns[c].Name);
                sheet.CreateRow(2);
                foreach (int r in new[] { 1, 3 })
                {
                    IRow row = sheet.CreateRow(r);
                    row.CreateCell(0).SetCellValue(2);
                    for (int c = 0; c < columns.Count; c++) row.CreateCell(c + 1).SetCellValue(columns[c].Name + " " + r);
                }
            }
            var reader = new SurtableReader(new MemoryStream(Save(workbook)));

            foreach (var section in Sections)
            {
                var rows = ((IEnumerable)section.Read(reader)).Cast<object>().ToList();
                Assert.Equal(section.Entity == typeof(ProjSTUnitBaseInfo) ? 1 : 2, rows.Count);
                for (int i = 0; i < rows.Count; i++)
                {
                    Assert.Equal((byte)2, section.Entity.GetProperty("Status").GetValue(rows[i]));
                    foreach (var column in TextColumns(section.Entity))
                        Assert.Equal(column.Name + " " + (i * 2 + 1), column.GetValue(rows[i]));
                }
            }
            Assert.All(reader.ReadInfoSystemSafeManageSituation(), s => Assert.Equal((byte)1, s.Flag));
        }

        [Fact]
        public void AnEmptySectionOfAnXlsWorkbookGivesAnEmptyList()
        {
            var workbook = new HSSFWorkbook();
            workbook.CreateSheet("网络拓扑情况").CreateRow(0).CreateCell(0).SetCellValue("NetName");
            ISheet evidence = workbook.CreateSheet("证据文件");
            evidence.CreateRow(0).CreateCell(0).SetCellValue("DocumentName");
            evidence.CreateRow(1).CreateCell(0).SetCellValue("等级测评报告");
            var reader = new SurtableReader(new MemoryStream(Save(workbook)));

            Assert.Empty(reader.ReadNetTopology());
            Assert.Equal("等级测评报告", Assert.Single(reader.ReadEvidenceDocumentSituation()).DocumentName);
        }
    }
}
