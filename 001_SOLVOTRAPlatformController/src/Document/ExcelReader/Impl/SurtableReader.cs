/*
 * Reads the sections of an uploaded survey workbook into entity lists, one sheet per section. The
 * constructor opens the workbook and builds one formula evaluator, and every reader shares it.
 * Each public reader passes a fixed sheet name to Read<T>, which maps header texts to writable
 * properties of T by reflection. It then fills one entity per row that has data, starting from
 * Create<T>, so text properties are never null. Text turns every cell into its trimmed display
 * text, and non-text properties are converted from that text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using NPOI.SS.UserModel;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.ExcelReader.Impl
{
    /// <summary>
    /// 调研表读取: reads an uploaded survey workbook (.xls or .xlsx). Each section is one sheet,
    /// named as in the readers below; its first row names entity properties (e.g. SystemName),
    /// each further non-blank row is one entity. Columns whose header names no property are skipped.
    /// </summary>
    public class SurtableReader
    {
        private IWorkbook workbook;
        private IFormulaEvaluator evaluator;
        /// <summary>
        /// The invariant culture matches the InvariantCulture used by Convert.ChangeType in
        /// Read&lt;T&gt;, so a number formatted here as "12.5" parses back the same way.
        /// </summary>
        private DataFormatter formatter = new DataFormatter(CultureInfo.InvariantCulture);

        public SurtableReader(Stream stream)
        {
            // WorkbookFactory picks the .xls or .xlsx model from the stream content, so callers
            // pass the upload as it is.
            workbook = WorkbookFactory.Create(stream);
            // The evaluator belongs to this workbook, and Text uses it so a formula cell yields
            // its computed value.
            evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
        }

        /// <summary>
        /// 单位基本信息：first row of the sheet, an empty one when it has none
        /// </summary>
        public ProjSTUnitBaseInfo ReadUnitBaseInfo()
        {
            List<ProjSTUnitBaseInfo> list = Read<ProjSTUnitBaseInfo>("单位基本信息");
            // The fallback goes through Create rather than new, so its text properties are "" just
            // like those of a read row.
            return list.Count > 0 ? list[0] : Create<ProjSTUnitBaseInfo>();
        }

        public List<ProjSTInfoSystemSafeManageSituation> ReadInfoSystemSafeManageSituation()
        {
            List<ProjSTInfoSystemSafeManageSituation> list = Read<ProjSTInfoSystemSafeManageSituation>("信息系统安全管理情况");
            // Imported systems are current ones: Flag 1, as SaveInfoSystemSafeManageSituation stores them.
            foreach (ProjSTInfoSystemSafeManageSituation one in list)
            {
                one.Flag = 1;
            }
            return list;
        }

        public List<ProjSTInfoSystemSafeManagePersonSituation> ReadInfoSystemSafeManagePersonSituation()
        {
            // Each reader below returns an empty list when its sheet or header row is missing.
            return Read<ProjSTInfoSystemSafeManagePersonSituation>("信息系统安全管理人员情况");
        }

        public List<ProjSTPhysicalEnvironmentSituation> ReadPhysicalEnvironmentSituation()
        {
            return Read<ProjSTPhysicalEnvironmentSituation>("信息系统主机房情况");
        }

        public List<ProjSTNetTopology> ReadNetTopology()
        {
            return Read<ProjSTNetTopology>("网络拓扑情况");
        }

        public List<ProjSTNetStructureSituation> ReadNetStructureSituation()
        {
            return Read<ProjSTNetStructureSituation>("网络结构情况");
        }

        public List<ProjSTNetRegionBoundarySituation> ReadNetRegionBoundarySituation()
        {
            return Read<ProjSTNetRegionBoundarySituation>("网络区域边界划分情况");
        }

        public List<ProjSTNetDevSituation> ReadNetDevSituation()
        {
            return Read<ProjSTNetDevSituation>("网络设备情况");
        }

        public List<ProjSTNetSafeDevSituation> ReadNetSafeDevSituation()
        {
            return Read<ProjSTNetSafeDevSituation>("网络安全设备情况");
        }

        public List<ProjSTServerDevSituation> ReadServerDevSituation()
        {
            return Read<ProjSTServerDevSituation>("服务器情况");
        }

        public List<ProjSTTerminalDevSituation> ReadTerminalDevSituation()
        {
            return Read<ProjSTTerminalDevSituation>("终端机情况");
        }

        public List<ProjSTBusinessDataSituation> ReadBusinessDataSituation()
        {
            return Read<ProjSTBusinessDataSituation>("业务数据情况");
        }

        public List<ProjSTApplicationSystemSituation> ReadApplicationSystemSituation()
        {
            return Read<ProjSTApplicationSystemSituation>("应用系统情况");
        }

        public List<ProjSTManageDocumentSituation> ReadManageDocumentSituation()
        {
            return Read<ProjSTManageDocumentSituation>("制度文档");
        }

        public List<ProjSTRecordDocumentSituation> ReadRecordDocumentSituation()
        {
            return Read<ProjSTRecordDocumentSituation>("记录表单");
        }

        public List<ProjSTEvidenceDocumentSituation> ReadEvidenceDocumentSituation()
        {
            return Read<ProjSTEvidenceDocumentSituation>("证据文件");
        }

        /// <summary>
        /// 读取一个工作表；工作表不存在时返回空列表
        /// </summary>
        private List<T> Read<T>(string sheetName) where T : new()
        {
            List<T> list = new List<T>();
            ISheet sheet = workbook.GetSheet(sheetName);
            // A sheet that exists but has no first row is treated like a missing sheet.
            IRow header = sheet == null ? null : sheet.GetRow(0);
            if (header == null)
            {
                return list;
            }
            // LastCellNum is one past the last cell index, so a header filling A to C gives 3
            // columns. An empty row reports -1, which is clamped to 0 here.
            PropertyInfo[] columns = new PropertyInfo[Math.Max((int)header.LastCellNum, 0)];
            for (int c = 0; c < columns.Length; c++)
            {
                // The lookup matches the header text exactly against public property names, so
                // "systemname" does not match SystemName.
                PropertyInfo property = typeof(T).GetProperty(Text(header.GetCell(c)));
                // A read-only property is mapped to null, so that column is skipped like an
                // unknown header.
                columns[c] = property != null && property.CanWrite ? property : null;
            }
            // Row 0 is the header. LastRowNum is the index of the last row, so the bound is
            // inclusive.
            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                // Rows that were never written come back null and are skipped.
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                T entity = Create<T>();
                bool blank = true;
                for (int c = 0; c < columns.Length; c++)
                {
                    if (columns[c] == null)
                    {
                        continue;
                    }
                    string text = Text(row.GetCell(c));
                    // String properties are always assigned, and an empty cell sets them to "".
                    if (columns[c].PropertyType == typeof(string))
                    {
                        columns[c].SetValue(entity, text);
                    }
                    else if (text.Length > 0)
                    {
                        columns[c].SetValue(entity, Convert.ChangeType(text, columns[c].PropertyType, CultureInfo.InvariantCulture));
                    }
                    // Only mapped columns decide blankness. A row whose only text sits under an
                    // unknown header is dropped.
                    blank = blank && text.Length == 0;
                }
                if (!blank)
                {
                    list.Add(entity);
                }
            }
            return list;
        }

        /// <summary>
        /// 新实体，文本列为空串（工作表缺少的列也是如此）
        /// </summary>
        private static T Create<T>() where T : new()
        {
            T entity = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                // Properties that no header maps to stay "" instead of null.
                if (property.PropertyType == typeof(string) && property.CanWrite)
                {
                    property.SetValue(entity, "");
                }
            }
            return entity;
        }

        /// <summary>
        /// 单元格显示的文本（公式取计算结果），去掉首尾空白
        /// </summary>
        private string Text(ICell cell)
        {
            // A missing cell gives "", the same as an empty one.
            return cell == null ? "" : formatter.FormatCellValue(cell, evaluator).Trim();
        }
    }
}
