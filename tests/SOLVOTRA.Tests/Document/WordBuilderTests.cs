/*
 * Seeds one sub-project with two work instructions and their units and items: 6101 is a
 * host-security instruction tied to a server and an information system, and 6102 is a management
 * instruction with no object. The tests then build the Word documents for them and look for the
 * seeded values in the extracted text. The constructor runs TestSite.Init before seeding so that
 * the rows go into the shared database. A static flag keeps the rows from being added again,
 * because xUnit creates a new instance for each test.
 */
using System;
using System.IO;
using NPOI.XWPF.Extractor;
using NPOI.XWPF.UserModel;
using SOLVOTRA.Platform.Data.Entities;
using SOLVOTRA.Platform.Document.WordBuilder.Impl;
using SOLVOTRA.Tests.Support;
using Xunit;
using static SOLVOTRA.Tests.Support.TestSite;

namespace SOLVOTRA.Tests.Document
{
    /// <summary>
    /// The Word builders read a seeded sub-project (keys 6101/6102) through the controllers; the
    /// document they write, read back with NPOI, holds its data.
    /// </summary>
    public class WordBuilderTests
    {
        /// <summary>
        /// This is static so that it lasts across test instances; without it, the second test's
        /// constructor would add rows with the same keys again.
        /// </summary>
        static bool seeded;

        public WordBuilderTests()
        {
            TestSite.Init();
            if (seeded) return;
            seeded = true;
            Add(new LibsTier { Key = 6101, Name = "主机安全", Level = 1 });
            Add(new BusiCustomer { Key = 6101, Name = "某市人民医院", Address = "人民路1号" });
            Add(new BusiPlanProject { Key = 6101, CustomerKey = 6101, Name = "医院等保" });
            Add(new ProjProject { Key = 6101, PlanProjKey = 6101, Name = "医院等级测评项目", Code = "P-6101" });
            Add(new ProjSubProject { Key = 6101, ProjectKey = 6101, Name = "HIS系统测评", Code = "S-6101" });
            Add(new ProjSTInfoSystemSafeManageSituation { Key = 6101, SubProjectKey = 6101, SystemName = "医院信息系统", ProtectionLevel = "第三级", BusiSafeLevel = "三", SystemSafeLevel = "二", Flag = 1 });
            Add(new ProjSTServerDevSituation { Key = 6101, SubProjectKey = 6101, ServerDevName = "HIS-DB01", Type = "X86" });
            Add(new ProjSubProjectWorkInstruction { Key = 6101, SubProjectKey = 6101, TierKey = 6101, Name = "主机安全作业指导书", ObjectName = "HIS-DB01(X86)", RelationSystemKey = 6101 });
            Add(new ProjWorkInstrUnit { Key = 6101, InstrKey = 6101, Name = "身份鉴别", Mode = "核查" });
            // Accord = 2, together with the Scene text, is what the field record shows as 未启用复杂度策略
            // and 不符合 in the first test.
            Add(new ProjWorkInstrItem { Key = 6101, UnitKey = 6101, Name = "口令复杂度", Process = "查看口令策略", Result = "已启用复杂度策略", Scene = "未启用复杂度策略", Accord = 2 });
            Add(new ProjSubProjectWorkInstruction { Key = 6102, SubProjectKey = 6101, TierKey = 6101, Name = "安全管理制度作业指导书", ObjectName = "" });
            Add(new ProjWorkInstrUnit { Key = 6102, InstrKey = 6102, Name = "管理制度" });
            Add(new ProjWorkInstrItem { Key = 6102, UnitKey = 6102, Name = "制度发布", Process = "查看发文记录", Result = "有正式发文" });
        }

        /// <summary>
        /// Reads the bytes with NPOI's XWPF model and returns the extracted text, in which the
        /// cells of a table row come out separated by tabs; the expected strings depend on this.
        /// </summary>
        static string Text(byte[] document) => new XWPFWordExtractor(new XWPFDocument(new MemoryStream(document))).Text;

        static void AssertHolds(string text, params string[] parts)
        {
            foreach (string part in parts) Assert.Contains(part, text);
        }

        [Fact]
        public void TechInstructionAndFieldRecordHoldUnitsItemsAndFindings()
        {
            var builder = new TechWorkInstructionBuilder();
            // ReplaceText is called with the instruction key before Create, and Create then
            // returns the document bytes in the requested save format.
            builder.ReplaceText(6101, false);
            string instruction = Text(builder.Create(Aspose.Words.SaveFormat.Doc));
            // The last expected string is one table row: item number 1, then the item's name,
            // process and result.
            AssertHolds(instruction, "主机安全作业指导书", "HIS-DB01(X86)", "医院信息系统", "身份鉴别", "核查", "1\t口令复杂度\t查看口令策略\t已启用复杂度策略");

            var record = new FieldRecordBuilder();
            record.ReplaceText(6101);
            AssertHolds(Text(record.Create(Aspose.Words.SaveFormat.Doc)),
                "主机安全现场记录表(HIS-DB01(X86))", "身份鉴别", "口令复杂度\t查看口令策略\t未启用复杂度策略\t不符合");
        }

        [Fact]
        public void ManageInstructionNamesTheSubProject()
        {
            var builder = new ManageWorkInstructionBuilder();
            builder.ReplaceText(6102, false);
            // The management instruction has an empty ObjectName, and its text names the
            // sub-project the instruction belongs to.
            AssertHolds(Text(builder.Create(Aspose.Words.SaveFormat.Doc)),
                "安全管理制度作业指导书", "子项目：HIS系统测评", "管理制度", "制度发布\t查看发文记录\t有正式发文");
        }
    }
}
