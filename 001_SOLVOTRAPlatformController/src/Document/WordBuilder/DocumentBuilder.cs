/*
 * Base for the Word builders. Each instance owns one NPOI document that the Add helpers append to,
 * in call order. A subclass fills it through those helpers and reads its content with GetUnits and
 * GetItems. Create then serializes what has been added so far.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.XWPF.UserModel;
using SOLVOTRA.Platform.Controller;
using SOLVOTRA.Platform.Data.Entities;

namespace SOLVOTRA.Platform.Document.WordBuilder
{
    /// <summary>
    /// Word文档构造基类: ReplaceText of a builder fills the document, Create returns its bytes.
    /// </summary>
    public abstract class DocumentBuilder
    {
        /// <summary>
        /// Each Add call appends to this single document, so content from earlier calls on the same
        /// instance stays in place.
        /// </summary>
        protected XWPFDocument doc = new XWPFDocument();

        /// <summary>
        /// 生成文档的二进制数组
        /// </summary>
        /// <param name="format">NPOI writes Word 2007+ (.docx) for every format; Word opens it under a .doc name too.</param>
        /// <returns></returns>
        public byte[] Create(Aspose.Words.SaveFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The document is written as it stands now, and Create can be called again after
                // more content is added.
                doc.Write(stream);
                return stream.ToArray();
            }
        }

        protected void AddTitle(string text)
        {
            XWPFParagraph paragraph = doc.CreateParagraph();
            paragraph.Alignment = ParagraphAlignment.CENTER;
            XWPFRun run = paragraph.CreateRun();
            run.IsBold = true;
            run.FontSize = 18;
            run.SetText(text ?? "");
        }

        protected void AddHeading(string text)
        {
            XWPFRun run = doc.CreateParagraph().CreateRun();
            run.IsBold = true;
            run.FontSize = 14;
            run.SetText(text ?? "");
        }

        /// <summary>
        /// 添加“名称：值”一行
        /// </summary>
        protected void AddLine(string label, object value)
        {
            // A null value leaves nothing after the colon, because string concatenation treats
            // null as empty.
            doc.CreateParagraph().CreateRun().SetText(label + "：" + value);
        }

        /// <summary>
        /// 添加表格，首行为表头
        /// </summary>
        protected void AddTable(string[] headers, IList<string[]> rows)
        {
            // The extra row is the header. Every row in rows needs at least headers.Length
            // entries, or indexing throws. Entries beyond that are ignored.
            XWPFTable table = doc.CreateTable(rows.Count + 1, headers.Length);
            for (int i = 0; i <= rows.Count; i++)
            {
                string[] cells = i == 0 ? headers : rows[i - 1];
                for (int j = 0; j < headers.Length; j++)
                {
                    // Null cells are written as empty text.
                    table.GetRow(i).GetCell(j).SetText(cells[j] ?? "");
                }
            }
        }

        /// <summary>
        /// 作业指导书的子项，按Sort排序
        /// </summary>
        protected static IList<ProjWorkInstrUnit> GetUnits(int workInstrKey)
        {
            // Units of one instruction are ordered by Sort. OrderBy is stable, so equal Sort
            // values keep the query order.
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrUnitDal.EntitiesAccessor
                .Query("InstrKey", workInstrKey).OrderBy(u => u.Sort).ToList();
        }

        /// <summary>
        /// 子项下的检查项，按Sort排序
        /// </summary>
        protected static IList<ProjWorkInstrItem> GetItems(int unitKey)
        {
            // Items are ordered the same way within one unit.
            return ProjectControllerContext.Current.SubProjectWorkInstructionController.ProjWorkInstrItemDal.EntitiesAccessor
                .Query("UnitKey", unitKey).OrderBy(i => i.Sort).ToList();
        }
    }
}
