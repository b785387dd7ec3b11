/*
 * Builds a two-sheet .xls workbook in memory and checks what SurtableReader gives for two cases: a
 * sheet that holds only its header row gives no rows, and a column missing from a sheet's header
 * reads as an empty string.
 */
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SOLVOTRA.Platform.Document.ExcelReader.Impl;
using Xunit;

namespace SOLVOTRA.Tests.Document
{
    public class SurtableReaderTests
    {
        [Fact]
        public void AnEmptySectionOfAnXlsWorkbookGivesAnEmptyList_AMissingTextColumnReadsEmpty()
        {
            var workbook = new HSSFWorkbook();
            workbook.CreateSheet("网络拓扑情况").CreateRow(0).CreateCell(0).SetCellValue("NetName");
            ISheet evidence = workbook.CreateSheet("证据文件");
            evidence.CreateRow(0).CreateCell(0).SetCellValue("DocumentName");
            evidence.CreateRow(1).CreateCell(0).SetCellValue("等级测评报告");
            var stream = new MemoryStream();
            workbook.Write(stream, false);
            // Write leaves the buffer at its end, so the reader gets a new stream over a copy of
            // the bytes, starting at position zero.
            var reader = new SurtableReader(new MemoryStream(stream.ToArray()));

            Assert.Empty(reader.ReadNetTopology());
            var read = Assert.Single(reader.ReadEvidenceDocumentSituation());
            Assert.Equal(new[] { "等级测评报告", "" }, new[] { read.DocumentName, read.DocumentRequire });
        }
    }
}
